using System;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when a value does not fit in a double.
    /// </summary>
    public class ExceptionDouble : Exception
    {
        /// <summary>
        /// Hides Exception.Message but returns it, as in the other exception classes.
        /// </summary>
        public string Message { get { return base.Message; } }
        public ExceptionDouble(string message = "invalid double") : base(message)
        { }
    }
}
