using System;
using System.Net.Mail;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when invalid google email account is registered on the mobile device.
    /// </summary>
    public class ExceptionEmailInvalid : Exception
    {
        /// <summary>
        /// This field hides Exception.Message; reading through an Exception reference gives the
        /// constructor's message instead.
        /// </summary>
        public string Message = "Google email account is invalid. Application will quit.";
        public ExceptionEmailInvalid(string message = "Google email account is invalid. Application will quit.") : base(message)
        { }
    }
}
