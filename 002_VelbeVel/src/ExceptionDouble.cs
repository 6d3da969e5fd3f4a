using System;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when a value does not fit in a double.
    /// </summary>
    public class ExceptionDouble : Exception
    {
        /// <summary>
        /// Hides Exception.Message, as in the other exception classes.
        /// </summary>
        public string Message = "invalid double";
        public ExceptionDouble(string message = "invalid double") : base(message)
        { }
    }
}
