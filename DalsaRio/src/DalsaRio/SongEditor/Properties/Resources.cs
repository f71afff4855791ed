//------------------------------------------------------------------------------
// Strongly-typed access to the images in Resources.resx (written in the style of the
// resource designer's output).
//------------------------------------------------------------------------------

namespace DalsaRio.SongEditor.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Left null until the first read of ResourceManager, then reused for every later image
        /// lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The name must equal the embedded resources name of Resources.resx. If it
                    // does not, the failure only shows when an image is read, as a
                    // MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("DalsaRio.SongEditor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap noteDouble16
        {
            get
            {
                // Gives null when there is no entry named noteDouble16, and an entry that is not a
                // Bitmap fails the cast.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("noteDouble16")));
            }
        }
    }
}
