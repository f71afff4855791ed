namespace DalsaRio
{
    /// <summary>
    /// A window with a status line that long tasks report their progress to.
    /// </summary>
    public interface IPWForm
    {
        void setStatus(string status);
    }
}
