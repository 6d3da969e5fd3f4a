using System;
using System.Net.Mail;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when the calculated result is infinity.
    /// </summary>
    public class ExceptionInfinity:Exception
    {
        /// <summary>
        /// Hides Exception.Message; the constructor argument only reaches the base property.
        /// </summary>
        public string Message = "infinity";
        public ExceptionInfinity(string message = "infinity"):base(message)
        { }
    }
}
