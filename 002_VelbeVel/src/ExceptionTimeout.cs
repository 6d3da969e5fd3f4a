using System;
using System.Net.Mail;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when an operation has timed out.
    /// </summary>
    public class ExceptionTimeout:Exception
    {
        /// <summary>
        /// Hides Exception.Message, so the value seen depends on the reference type used.
        /// </summary>
        public string Message = "operation timeout";
        public ExceptionTimeout(string message = "operation timeout"):base(message)
        { }
    }
}
