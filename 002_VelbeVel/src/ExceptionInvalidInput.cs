using System;
using System.Net.Mail;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when invalid input is entered.
    /// </summary>
    public class ExceptionInvalidInput : Exception
    {
        /// <summary>
        /// Hides Exception.Message, so a custom constructor message is not reflected here.
        /// </summary>
        public string Message = "invalid input";
        public ExceptionInvalidInput(string message = "invalid input") : base(message)
        { }
    }
}
