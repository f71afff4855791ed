// Build aid of the PowerPoint stand-in (no part of the program): the compiler hides types marked with
// System.Runtime.InteropServices.TypeIdentifier in a referenced assembly, and Mono does not treat two copies of such a
// type as one. So the stand-in compiles against this assembly, named DalsaRio like the program, where the program's
// interop declarations bind to the attribute below instead; at run time it uses the program's own types.
using System;

namespace Microsoft.Office.Core
{
    class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute()
        {
        }

        public TypeIdentifierAttribute(string scope, string identifier)
        {
        }
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    class TypeIdentifierAttribute : Microsoft.Office.Core.TypeIdentifierAttribute
    {
        public TypeIdentifierAttribute()
        {
        }

        public TypeIdentifierAttribute(string scope, string identifier)
        {
        }
    }
}
