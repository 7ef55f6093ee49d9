/*
 * Event data for toggling the visibility of one design-manager object: its ID, title, category,
 * type and checked state. The constructor copies all five values and only getters are exposed, so
 * a handler sees exactly what the raiser passed.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class ShowHideDesignObjectEventArgs : EventArgs
    {
        int _ObjectID;
        string _Title;
        DesignManagerObjectCategories _DesignManagerObjectCategory;
        DesignManagerObjectTypes _DesignManagerObjectType;
        bool _Checked;

        /// <summary>
        /// The parameter DesignManagerObjectTypy feeds the DesignManagerObjectType property; no
        /// value is validated, so a null Title passes through.
        /// </summary>
        public ShowHideDesignObjectEventArgs(int ObjectID, string Title, DesignManagerObjectCategories DesignManagerObjectCategory, DesignManagerObjectTypes DesignManagerObjectTypy, bool Checked)
        {
            _ObjectID = ObjectID;
            _Title = Title;
            _DesignManagerObjectCategory = DesignManagerObjectCategory;
            _DesignManagerObjectType = DesignManagerObjectTypy;
            _Checked = Checked;
        }

        public int ObjectID
        {
            get { return _ObjectID; }
        }

        public string Title
        {
            get { return _Title; }
        }

        public DesignManagerObjectCategories DesignManagerObjectCategory
        {
            get { return _DesignManagerObjectCategory; }
        }


        public DesignManagerObjectTypes DesignManagerObjectType
        {
            get { return _DesignManagerObjectType; }
        }

        public bool Checked
        {
            get { return _Checked; }
        }

    }

}
