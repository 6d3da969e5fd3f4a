using System;

namespace VelbeVel
{
    /// <summary>
    /// This class handles the exception when android doesn't find the google email account registered with the mobile device.
    /// </summary>
    public class ExceptionNoEmail:Exception
    {
        /// <summary>
        /// Hides Exception.Message but returns it, so the value read is the same whatever the
        /// static type of the reference.
        /// </summary>
        public string Message { get { return base.Message; } }
        public ExceptionNoEmail(string message = "A Google email account cannot be found. Application will quit."):base(message)
        { }
    }
}
