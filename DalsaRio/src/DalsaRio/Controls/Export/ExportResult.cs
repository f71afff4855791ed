namespace DalsaRio.Controls.Export
{
    /// <summary>
    /// The result of an attempted export operation.
    /// </summary>
    public enum ExportResult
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
