using System;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when invalid google email account is registered on the mobile device.
    /// </summary>
    public class ExceptionEmailInvalid : Exception
    {
        /// <summary>
        /// Hides Exception.Message but returns it, so either reference type gives the
        /// constructor's message.
        /// </summary>
        public string Message { get { return base.Message; } }
        public ExceptionEmailInvalid(string message = "Google email account is invalid. Application will quit.") : base(message)
        { }
    }
}
