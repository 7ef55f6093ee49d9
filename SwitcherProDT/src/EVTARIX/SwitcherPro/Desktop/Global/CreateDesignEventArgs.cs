/*
 * Carries the values entered for a new design from the control that raises the event to its
 * handler: a parent folder, a part number and six numeric values. All are set once in the
 * constructor and exposed through read-only properties, so a handler cannot change them.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class CreateDesignEventArgs : EventArgs
    {
        private int _ParentFolderID;
        private string _PartNumber;
        private double _NominalVin;
        private double _VOut;
        private double _VinMin;
        private double _VinMax;
        private double _Iout;

        /// <summary>
        /// Stores the arguments as given with no range checks, so a VinMin above VinMax or a null
        /// part number reaches the handler unchanged; DesignParentFolderID becomes ParentFolderID.
        /// </summary>
        public CreateDesignEventArgs(int DesignParentFolderID, string PartNumber, double NominalVin, double VOut, double VinMin, double VinMax, double Iout)
        {
            _ParentFolderID = DesignParentFolderID;
            _PartNumber = PartNumber;
            _NominalVin = NominalVin;
            _VOut = VOut;
            _VinMin = VinMin;
            _VinMax = VinMax;
            _Iout = Iout;
        }

        public int ParentFolderID
        {
            get { return _ParentFolderID; }
        }

        public string PartNumber
        {
            get { return _PartNumber; }
        }

        public double NominalVin
        {
            get { return _NominalVin; }
        }

        public double VOut
        {
            get { return _VOut; }
        }

        public double VinMin
        {
            get { return _VinMin; }
        }

        public double VinMax
        {
            get { return _VinMax; }
        }

        public double Iout
        {
            get { return _Iout; }
        }

    }
}
