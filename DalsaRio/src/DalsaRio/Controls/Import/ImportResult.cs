namespace DalsaRio.Controls.Import
{
    /// <summary>
    /// The result of an attempted import operation.
    /// </summary>
    public enum ImportResult
    {
        /// <summary>
        /// The operation was successful.
        /// </summary>
        Success,

        /// <summary>
        /// The operation failed.
        /// </summary>
        Failed,

        /// <summary>
        /// The operation was skipped deliberately, perhaps because the file already exists.
        /// </summary>
        Skipped
    }
}
