using rvt = PowerWorshipControls.ArtofVision.VT.Drawing;
using PowerWorship.DataObjects;
using PowerWorship.DataAccess.Linq;
using PowerWorship.Configuration.Settings;
using PowerWorship.PlugIns.Bibles.Translation;
using PowerWorship.Enumerations;
using PowerWorship.Exceptions;

namespace DalsaRio.OOO
{
	/// <summary>
	/// Presentation builder with no members yet beyond an empty constructor.
	/// </summary>
	class OOPresentationBuilderX
	{
		public OOPresentationBuilderX ()
		{
         
		}
	}
}
