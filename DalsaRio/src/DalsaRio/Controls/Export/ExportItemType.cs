namespace DalsaRio.Controls.Export
{
    /// <summary>
    /// Specifies the exported item's type.
    /// </summary>
    public enum ExportItemType
    {
        /// <summary>
        /// A song.
        /// </summary>
        Song,

        /// <summary>
        /// A song collection.
        /// </summary>
        Collection,

        /// <summary>
        /// A song style.
        /// </summary>
        Style
    }
}
