/*
 * Carries a parts library together with a parent flag and a node-type string; each property only
 * reads or writes its backing field, with no checks, so null or any string is kept exactly as
 * given.
 */
using MelviDor.PartsLibrary;

namespace EVTARIX.SwitcherPro.Desktop
{
    public class LibraryInfo
    {
        #region Declarations
        #region Private
        private MelviDor.PartsLibrary.Library lib;

        private bool isParent;
        /// <summary>
        /// Stays null until NodeType is set; nothing here ties it to IsParent or to the library.
        /// </summary>
        private string nodeType;
        #endregion
        #endregion
        #region Properties
        public bool IsParent
        {
            get
            {
                return isParent;
            }

            set
            {
                isParent = value;
            }
        }

        public string NodeType
        {
            get
            {
                return nodeType;
            }

            set
            {
                nodeType = value;
            }
        }

        public MelviDor.PartsLibrary.Library LibraryDetails
        {
            get
            {
                return lib;
            }

            set
            {
                lib = value;
            }
        }
        #endregion
    }

}
