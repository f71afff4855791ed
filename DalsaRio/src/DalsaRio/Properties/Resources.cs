//------------------------------------------------------------------------------
// Strongly-typed access to the images in Resources.resx (written in the style of the
// resource designer's output).
//------------------------------------------------------------------------------

namespace DalsaRio.Properties
{
    /// <summary>
    /// Cached manager, created on the first read of ResourceManager and reused by every later
    /// lookup.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resources' name, and the lookup
                    // searches this class's own assembly.
                    resourceMan = new global::System.Resources.ResourceManager("DalsaRio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Collection
        {
            get
            {
                // Looked up by name for the current UI culture; a missing entry gives null, and an
                // entry of another type throws on the cast.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Collection")));
            }
        }
    }
}
