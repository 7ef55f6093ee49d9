/*
 * Event arguments that carry one DesignOptionModel to handlers through a read-write property
 * backed by a private field.
 */
using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions
{
    public class DesignOptionEventArgs : EventArgs
    {

        #region Public properties and methods

        private DesignOptionModel myDesignOptionModel ;

        public DesignOptionModel MyDesignOptionModel
        {
            get { return myDesignOptionModel; }
            set { myDesignOptionModel = value; }
        }
        
        #endregion
    }
}
