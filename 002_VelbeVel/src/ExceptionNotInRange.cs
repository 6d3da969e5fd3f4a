using System;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when the number entered is out of range.
    /// </summary>
    public class ExceptionNotInRange:Exception
    {
        /// <summary>
        /// Hides Exception.Message but returns it, so every catch block sees the argument.
        /// </summary>
        public string Message { get { return base.Message; } }
        public ExceptionNotInRange(string message = "out of range"):base(message)
        { }
    }
}
