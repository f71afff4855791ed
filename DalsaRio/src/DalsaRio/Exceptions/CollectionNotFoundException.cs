/*
 * An exception carrying only the message passed to its constructor.
 */
using System;

namespace DalsaRio.Exceptions
{
    public class CollectionNotFoundException : Exception
    {
        public CollectionNotFoundException(string message) : base(message)
        {
        }
    }
}
