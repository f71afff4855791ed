/*
 * Thrown by PWSongDAO.find when no Song row has the requested id.
 */
using System;

namespace DalsaRio.Exceptions
{
    public class SongNotFoundException : Exception
    {
        public SongNotFoundException(string message) : base(message)
        {
        }
    }
}
