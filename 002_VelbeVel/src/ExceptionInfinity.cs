using System;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when the calculated result is infinity.
    /// </summary>
    public class ExceptionInfinity:Exception
    {
        /// <summary>
        /// Hides Exception.Message but returns it, so the constructor argument is read here too.
        /// </summary>
        public string Message { get { return base.Message; } }
        public ExceptionInfinity(string message = "infinity"):base(message)
        { }
    }
}
