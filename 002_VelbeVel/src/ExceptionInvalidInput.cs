using System;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when invalid input is entered.
    /// </summary>
    public class ExceptionInvalidInput : Exception
    {
        /// <summary>
        /// Hides Exception.Message but returns it, so a custom constructor message is kept.
        /// </summary>
        public string Message { get { return base.Message; } }
        public ExceptionInvalidInput(string message = "invalid input") : base(message)
        { }
    }
}
