/*
 * Declares an empty internal class whose constructor does nothing.
 */
using DalsaRio.DataObjects;
using DalsaRio.DataAccess.Linq;
using DalsaRio.Exceptions;

namespace DalsaRio.OOO
{
	class OOPresentationBuilderX
	{
		public OOPresentationBuilderX ()
		{
         
		}
	}
}
