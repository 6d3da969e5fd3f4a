/*
 * Holds the app's fixed user-facing text in three static string dictionaries: a short about blurb,
 * a usage guide with worked keystroke examples, and a terms-and-conditions document split into
 * heading and body entries. The dictionaries start empty and are filled only by
 * InitializeStatements, so readers must call it before looking up any key. A second call would
 * throw, because Dictionary.Add rejects a key that is already present. The usage text splices in
 * the DOWNARROW string, which is set by then because static field initializers finish before the
 * class's members are used.
 */
using System;
using System.Collections.Generic;

namespace CalNew
{
    /// <summary>
    /// Static and stateful: the three dictionaries are shared across the process, so every screen
    /// that reads them sees the same content once it is initialized.
    /// </summary>
    public static class AboutAppStatements
    {

        /// <summary>
        /// Terms-and-conditions text. Each section title (such as "Privacy") has a body under the
        /// same key with "Points" appended (such as "PrivacyPoints"). Dictionary does not promise
        /// enumeration order, so code that needs the document order has to look the keys up one by
        /// one.
        /// </summary>
        public static Dictionary<string, string> Statements = new Dictionary<string, string>();
        /// <summary>
        /// Holds one entry, "AboutUs": a short description and a feedback contact line, padded with
        /// leading and trailing newlines.
        /// </summary>
        public static Dictionary<string, string> AboutUs = new Dictionary<string, string>();
        /// <summary>
        /// Holds one entry, "Paras": the whole usage guide as a single string, with paragraphs
        /// separated by blank lines.
        /// </summary>
        public static Dictionary<string, string> Usage = new Dictionary<string, string>();

        /// <summary>
        /// Uses only string literals and reads nothing from resources or the device, so the content
        /// is identical on every run.
        /// </summary>
        public static void InitializeStatements()
        {
            AboutUs.Add("AboutUs", "\nNet Pro is a financial calculator app for Android phones. The app is an individual effort, with the objective of providing users with quality calculations, with ease and comfort of usage. Your suggestions and complaints are always welcome at feedback@calcapp.example.\n");

            // The examples follow the left-to-right single-step rule, so 1+2x3 is worked as 3x3=9.
            // The answers can be checked by hand: Example 2 is 4500 x 1.05^12 (10% over 2 periods
            // a year, for 12 periods) = 8081.35, and Example 3 is 650 x (1.08^8 - 1) / 0.08 = 650
            // x 10.6366 = 6913.79. DOWNARROW is concatenated into the step lists, so this string
            // is built at call time rather than being a compile-time constant.
            Usage.Add("Paras", "\nNet Pro is a single-step mode calculator. The number is entered first and then the unary/binary operator. The operation is executed as soon as the next operator is pressed.\n\nThe arithmetic order of operations is not taken into account. For example the expression 1+2x3 will equate to 9. The entry of parentheses is supported to produce order of operation results such as 1+(2x3) will equate to 7. Therefore, Net Pro can be used both for summing large array of numbers, as well as creating arithmetic expressions.\n\nExample 1: A car value was reduced by 10% and is now worth $900. What was its original price?\n 1.Key in '900' \n 2.Press '/' \n 3.Key in '0.9'\n 4.Press '='\n\n Answer: $1000\n\nExample 2: What will a deposit of $4,500 at 10% compounded semiannually be worth if left in the bank for six years? \n1.Press 'pv'\n2.Key in '-4500'\n3.Press 'enter'\n4.Press 'i / yr'\n5.Key in '10'\n6.Press 'enter'\n7.Press 'c / yr'\n8.Key in '2'\n9.Press 'enter'\n10.Press 'n'\n11.Key in '12'\n12.Press 'enter'\n13.Press 'fv'\n14.Press 'cpt'\n\nAnswer: 8081.35\n\nExample 3: How much will an ordinary annuity of $650 per year be worth in eight years at an annual interest rate of 8 percent?\n\n1.Press 'pmt'\n2.Key in '-650'\n3.Press 'enter'\n4.Press 'i / yr'\n5.Key in '8'\n6.Press 'enter'\n7.Press 'c / yr'\n8.Key in '1'\n9.Press 'enter'\n10.Press 'n'\n11.Key in '8'\n12.Press 'enter'\n13.Press 'fv'\n14.Press 'cpt'\n\nAnswer: 6913.79\n\nExample4:  At a rate of 8%, what is the present value of the following cash flow stream? $0 atTime 0: $100 at the end of Year 1: $300 at the end of Year 2: $0 at the end of Year 3:and $500 at the end of Year 4 ?\n\n1.Press 'i/yr'\n2.Key in '8'\n3.Press 'enter'\n4.Press 'cf'\n5.Key in '0'\n6.Press 'enter'\n7.Press '" + DOWNARROW + "'\n8.Key in '100'\n9.Press 'enter'\n10.Press '" + DOWNARROW + "'\n11.Key in '300'\n12.Press 'enter'\n13.Press '" + DOWNARROW + "'\n14.Key in '0'\n15.Press 'enter'\n16.Press '" + DOWNARROW + "'\n17.Key in '500'\n18.Press 'enter'\n19.Press 'pv'\n20.Press 'cpt'\n\nAnswer: 717.31\n\nExample 5: Consider a loan of $1 million that is paid off quarterly over a period of nine years. Calculate the dollar amount of interest and load principle repaid on the last payment if the interest rate is 6% per year compounded quarterly?\n\n1.\tPress 'i/yr'\n2.Key in '6'\n3.Press 'enter'\n4.Press 'n'\n5.Key in '36'\n6.Press 'enter'\n7.Press 'pv'\n8.Key in '1000000'\n9.Press 'enter'\n10.Press 'p / yr'\n11.Key in '4'\n12.Press 'enter'\n13.Press 'c / yr'\n14.Key in '4'\n15.Press 'enter'\n16.Press 'amrt'\n17.Key in '36'\n18.Press 'enter'\n19.Press 'cpt'\n 20.Press '" + DOWNARROW + "' to view the answers.\n\nAnswer:Payment = 36152.0, Interest = 534.27 Principal repaid = 35618.12\n\n");

            Statements.Add("OpenPara", "");

            //Terms and Conditions
            Statements.Add("Terms", "TERMS AND CONDITIONS");

            // Unnumbered lead paragraph that comes before the numbered sections; it has no heading
            // entry of its own.
            Statements.Add("FirstPara", "By using this app, you are indicating your agreement to be bound by these terms & conditions. If you do not accept any part of these terms & conditions, you must immediately cease all use of this app.\n");

            // Section headings are short plain titles. Each matching body starts with a newline
            // and numbers its clauses by section: Definitions is 1.x, License is 2.x, and so on
            // through Amendments at 9.x. Adding or reordering a section means renumbering the
            // bodies that follow it by hand.
            Statements.Add("Defin", "Definitions");

            // Clauses 1.1 to 1.4, separated by blank lines so that each definition stands as its
            // own paragraph.
            Statements.Add("DefinPoints", "\nIn these Terms & Conditions, unless the context otherwise requires, the following expressions shall have the following meanings:\n\n1.1 “App” means Net Pro Android app, with all its features & functions;\n\n 1.2 “Device” means the Android phone where you are running the app;\n\n 1.3 “I (myself)” mean individual developer and owner of this app.\n\n 1.4 “User” mean you - the user of the App\n");

            Statements.Add("License", "License to use app");

            // Clauses 2.1 to 2.6, using the same blank-line separation as the definitions body.
            Statements.Add("LicensePoints", "\n2.1 The App is proprietary to I (myself). And I (myself) grant you a personal, limited, non-exclusive, non-transferable, non-sub-licensable right to use the App, subject always to these Terms & Conditions.\n\n 2.2 I (myself) reserves all rights not granted hereunder.\n\n 2.3 User may not under any circumstances: (i) copy, sell, distribute, transmit, publicly display, rent, lease, export, sublicense, publish or otherwise reproduce the App or any part thereof in any form by any means; and/or (ii) adapt, modify, decompile, disassemble and/or reverse engineer the App or any part thereof.\n\n2.4 User, need to have a Google account, configured on the Android device, to be a licensee of the App. \n\n2.5 The App is offered a paid versions, with a strict no refund policy.\n\n2.6 Any breach of the requirements or restrictions in these Terms & Conditions shall result in legal actions.\n");

            Statements.Add("Privacy", "Privacy and Confidentiality");

            // Clauses 3.1 and 3.2, covering account and permission use.
            Statements.Add("PrivacyPoints", "\n3.1 The App does not collect, store or transmit any information about its users. The user’s Google account, configured on the Android device, is only used, for software licensing and updates.\n\n3.2 The App makes use of the Android “contacts” permission to obtain only the above-mentioned information, on the Android device. The App does not work without this permission.  \n");

            Statements.Add("Intellectual", "Intellectual property");

            Statements.Add("IntellectualPoints", "\n4.1 All copyright and other intellectual property and proprietary rights in the content, including but not limited to text, software, code, scripts, sound, graphics,  or other material contained in the App belong to I (myself) or its licensors unless otherwise indicated.\n");

            Statements.Add("Help", "Help and Support");

            Statements.Add("HelpPoints", "\n5.1 I (myself) will provide help & support to the user of the App. The help & support provided will be of advisory and informative in nature. This includes but not limited to operational guidelines, latest releases, notes and upgrades information. However the provided help & support will be at the sole discretion of I (myself), with no obligations warranted. The help & support will only be provided through electronic mean via email.\n");

            Statements.Add("Advertise", "Advertisments");

            Statements.Add("AdvertisePoints", "\n6.1 The App displays advertisements provided by various third party platforms. I (myself) have limited control over the particular advertisements displayed. And seeks your understanding in respect of displayed advertisements, which may be perceived to be unaligned with the content and purpose of the App ; in the event any displayed advertisements offends you.  \n\n 6.2 Any hyperlink to any other website or webpage is not an endorsement or verification of such website or webpage and should only be accessed at your own risk.\n\n 6.3 In addition, I (myself) make no warranty regarding any applications, products or services that may be or which are purchased or obtained, or any transactions entered into, through the advertisements.\n");

            Statements.Add("Disclaimer", "Disclaimer");

            Statements.Add("DisclaimerPoints", "\n7.1 Whilst every effort is taken to ensure high standards and quality of calculations provided through the App, in no event shall I (myself) or anyone else who has been involved in its creation, production or delivery of this application shall be liable for any direct, indirect, consequential, or incidental damages arising out of the use or the inability to use the application. In any events the total liability of the application to its users shall be limited to zero.\n");

            Statements.Add("Indemnity", "Indemnity");

            Statements.Add("IndemnityPoints", "\n8.1User  will indemnify and hold harmless I (myself) from and against any and all claims, actions, proceedings, suits, liabilities, losses, damages, settlements, penalties, fines, costs or expenses (including solicitor and client costs and expenses (legal or otherwise)), which I (myself) may sustain or incur, directly or indirectly, by reason of I (myself) having made available the App to you or having entered into these Terms & Conditions with you or enforcement of I (myself)’s  rights under these Terms & Conditions or in acting upon any instructions which you may give in relation to the App or any negligence, fraud and/or misconduct on your part or your breach of these Terms & Conditions.\n");

            Statements.Add("Amendment", "Amendments to terms of use");

            // Last numbered body (9.x); the closing contact paragraph under "LastPara" follows it,
            // unnumbered.
            Statements.Add("AmendmentPoints", "\n9.1  I (myself) may impose such further terms and conditions and make such amendments to these Terms & Conditions as I (myself) may in its discretion deem fit from time to time (including terms or amendments allowing I (myself) to revise price of the App). If you do not agree to be bound by the amendments, you shall immediately cease all access and/or use of the App. \n");

            //Further questions
            Statements.Add("LastPara", "<br/>Further questions\n If you have any queries or comments, please contact I (myself) at:\n Email address: feedback@calcapp.example\n Net Pro• June 30, 2020\n\n");

        }

        /// <summary>
        /// One-character string built from a Unicode code point during type initialization. The
        /// usage guide concatenates it into its step lists; because it is public and static, other
        /// code can reuse the same symbol.
        /// </summary>
        public static string DOWNARROW = Char.ConvertFromUtf32(9660);
        /// <summary>
        /// Built the same way as DOWNARROW, from its own code point.
        /// </summary>
        public static string UPARROW = Char.ConvertFromUtf32(9650);
    }
}
