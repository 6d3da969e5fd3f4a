/*
 * Plain settings record with public mutable fields and no behaviour; other code fills and reads
 * it. Fields left unset keep C# defaults: null strings, zero numbers and false flags.
 */
using System;
using VelbeVel;

namespace CalNew
{
    public class Config
    {
        #region Declarations
        public string name;
        public string version;
        public string theme;
        public string fontIncrement;
        public float fontSize;
        public string noOfDecimals;
        /// <summary>
        /// An unset thumbPresent is none, because none is the first member.
        /// </summary>
        public enum thumb
        { none, right, left }
        public thumb thumbPresent;
        public Boolean thousandSeparator;
        public int payment;
        public int compounding;
        public Boolean vibrate;
        public Boolean sound;
        public Boolean tooltip;

        public EnumDeprConvention depreciationConv;
        public string accountingYear;
        public double height;
        public double width;
        public bool phone;
        public int padding;
        public string email;
        public string deviceID;
        #endregion

    }
}
