using Microsoft.VisualBasic;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace DalsaRio.Utils
{
    public static class PowerPointUtils
    {
        /// <summary>
        /// Starts the presentation program registered as "PowerPoint.Application" and returns its application object.
        /// </summary>
        public static PowerPoint.Application getPowerPointApp()
        {
            return (PowerPoint.Application)Interaction.CreateObject("PowerPoint.Application");
        }
    }
}
