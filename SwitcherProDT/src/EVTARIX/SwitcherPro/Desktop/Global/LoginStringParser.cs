/*
 * Extracts an ID, an e-mail address and first and last names from a URL-encoded, pipe-separated
 * string of key=value pairs, storing them for the read-only properties.
 */
using System;
using System.Web;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    
    public class LoginStringParser
    {
        private string _PermanentID;
        private string _EMail;
        private string _FirstName;
        private string _LastName;

        public bool ParseString(string TIPassString)
        {
            // Fields are taken by position from segments 0, 1, 5 and 6, each keeping the text
            // after its first '=' up to any next '='; keys are not checked and segments 2 to 4 are
            // ignored.
            string[] Split = HttpUtility.UrlDecode(TIPassString).Split(new char[] { '|' });

            _PermanentID = Split[0].Split(new char[] { '=' })[1];
            _EMail = Split[1].Split(new char[] { '=' })[1];
            _FirstName = Split[5].Split(new char[] { '=' })[1];
            // Fewer than seven segments, or a used segment with no '=', throws here instead of
            // returning false.
            _LastName = Split[6].Split(new char[] { '=' })[1];
            
            return true;
            
        }

        public string PermanentID
        {
            get { return _PermanentID; }
        }

        public string EMail
        {
            get { return _EMail; }
        }

        public string FirstName
        {
            get { return _FirstName; }
        }

        public string LastName
        {
            get { return _LastName; }
        }
    }
}
