using System.Configuration;

namespace EVTARIX.SwitcherPro.BusinessLayer.BehaviorErrors
{
    /// <summary>
    /// This class is to be used to check for behavior in error and
    /// warning configuraation parameters in the switcherpro.config file.
    /// </summary>
    public class DesignErrors
    {
        private bool _failOnWarning;

        private bool _failOnError;
        /// <summary>
        /// This holds the "DesignErrors" section. If the section is absent it is null, and the
        /// indexing in CheckForFailOnWarningsAndErrors throws.
        /// </summary>
        System.Collections.Specialized.NameValueCollection section;

        public DesignErrors()
        {
            _failOnWarning = false;
            _failOnError = false;
            section = (System.Collections.Specialized.NameValueCollection)ConfigurationManager.GetSection("DesignErrors");
            // The flags are read once here. Later config changes only apply if
            // CheckForFailOnWarningsAndErrors is called again.
            CheckForFailOnWarningsAndErrors();
        }

        /// <summary>
        /// This flag is set in the config file. When this flag is set all the design warnings
        /// will become design errors and the design will fail to complete.
        /// </summary>
        public bool FailOnWarning
        {
            get { return _failOnWarning; }
            set { _failOnWarning = value; }
        }

        /// <summary>
        /// This flag is set in the switcherpro.config file. When this flag is 
        /// set the design under consideration will fail when a design error pops.
        /// </summary>
        public bool FailOnError
        {
            get { return _failOnError; }
            set { _failOnError = value; }
        }

        /// <summary>
        /// This method is to be used to check for the values inside
        /// Definitions\Behavior\RunTimeTestOnly\Errors\FailOnWarning and 
        /// Definitions\Behavior\RunTimeTestOnly\Errors\FailOnError paramters in the switcherpro.config file.
        /// 
        /// These are configured under DesignErrors section in switcherpro config file 
        /// in xml format and the names of the keys is as mentioned above.
        /// 
        /// Format:
        /// <DesignErrors>
        /// <add key="FailOnWarning" value="1|0">
        /// <add key="FailOnError" value="1|0">
        /// </DesignErrors>
        /// </summary>
        public void CheckForFailOnWarningsAndErrors()
        {
            string failOnWarning = section["FailOnWarning"];
            string failOnError = section["FailOnError"];

            // The flags are reset first, so a rerun clears any value set through the property
            // setters or by an earlier read.
            _failOnError = false;
            _failOnWarning = false;

            // Only the exact strings "1" and "true" enable a flag; "True", "yes" and missing keys
            // all leave it false.
            if ((failOnWarning == "1") || (failOnWarning == "true"))
            {
                _failOnWarning = true;
            }
            if ((failOnError == "1") || (failOnError == "true"))
            {
                _failOnError = true;
            }
        } // CheckForFailOnWarningsAndErrors
    } //DesignErrors
}
