using System;
using System.Net.Mail;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when invalid operation is entered.
    /// </summary>
    public class ExceptionInvalidOperation:Exception
    {
        /// <summary>
        /// Hides Exception.Message, so reading it through the base type gives the constructor
        /// argument.
        /// </summary>
        public string Message = "invalid operation";
        public ExceptionInvalidOperation(string message = "invalid operation"):base(message)
        { }
    }
}
