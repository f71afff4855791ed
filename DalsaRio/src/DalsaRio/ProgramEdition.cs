namespace DalsaRio
{
    /// <summary>
    /// The editions of the program; the edition file names one of them.
    /// </summary>
    public enum ProgramEdition
    {
        FREE_EDITION,
        STANDARD_EDITION,
        PREMIUM_EDITION,
        Mobile,
        PO
    }
}
