using System;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when an operation has timed out.
    /// </summary>
    public class ExceptionTimeout:Exception
    {
        /// <summary>
        /// Hides Exception.Message but returns it, so the value seen is the same for either type.
        /// </summary>
        public string Message { get { return base.Message; } }
        public ExceptionTimeout(string message = "operation timeout"):base(message)
        { }
    }
}
