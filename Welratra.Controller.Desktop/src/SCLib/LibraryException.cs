/*
 * Exception type for errors from the library wrapper; its constructors pass straight to Exception,
 * and the protected serialization constructor supports the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace Welratra.Controller.Desktop.SCLib
{
    [Serializable]
    public class LibraryException : Exception
    {
        public LibraryException()
            : base()
        {

        }

        public LibraryException(string message) : base(message)
        {

        }

        protected LibraryException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public LibraryException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
