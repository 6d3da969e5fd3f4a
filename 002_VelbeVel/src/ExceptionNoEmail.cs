using System;
using System.Net.Mail;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when android doesn't find the google email account registered with the mobile device.
    /// </summary>
    public class ExceptionNoEmail:Exception
    {
        /// <summary>
        /// The public field hides Exception.Message, so the value read depends on the static type
        /// of the reference.
        /// </summary>
        public string Message = "A Google email account cannot be found. Application will quit.";
        public ExceptionNoEmail(string message = "A Google email account cannot be found. Application will quit."):base(message)
        { }
    }
}
