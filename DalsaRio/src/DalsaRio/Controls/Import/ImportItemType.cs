namespace DalsaRio.Controls.Import
{
    /// <summary>
    /// Specifies the imported item's type.
    /// </summary>
    public enum ImportItemType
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
