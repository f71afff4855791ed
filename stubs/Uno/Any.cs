// Replacement of uno.Any from the OpenOffice CLI-UNO assemblies: a value handed to or from the office program.
using System;

namespace uno
{
    public struct Any
    {
        private readonly object value;

        public Any(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// The type is the value's own here; the argument is kept for callers that name an enum type.
        /// </summary>
        public Any(Type type, object value)
        {
            this.value = value;
        }

        public object Value
        {
            get { return value; }
        }
    }
}
