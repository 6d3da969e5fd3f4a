using System;
using System.Net.Mail;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when the number entered is out of range.
    /// </summary>
    public class ExceptionNotInRange:Exception
    {
        /// <summary>
        /// Hides Exception.Message; catch blocks typed as Exception see the constructor argument.
        /// </summary>
        public string Message = "out of range";
        public ExceptionNotInRange(string message = "out of range"):base(message)
        { }
    }
}
