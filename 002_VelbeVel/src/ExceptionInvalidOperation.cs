using System;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when invalid operation is entered.
    /// </summary>
    public class ExceptionInvalidOperation:Exception
    {
        /// <summary>
        /// Hides Exception.Message but returns it, so either type gives the constructor argument.
        /// </summary>
        public string Message { get { return base.Message; } }
        public ExceptionInvalidOperation(string message = "invalid operation"):base(message)
        { }
    }
}
