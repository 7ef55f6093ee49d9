/*
 * Event data for a click on a schematic element: whether the schematic is read-only, the design ID
 * and the element's position, set once in the constructor and exposed through getters.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class SchematicElementClickEventArgs:EventArgs
    {
        bool _IsSchematicReadOnly;
        int _DesignID;
        int _ElementPosition;

        public SchematicElementClickEventArgs(bool IsSchematicReadOnly, int DesignID, int ElementPosition)
        {
            _IsSchematicReadOnly = IsSchematicReadOnly;
            _DesignID = DesignID;
            _ElementPosition = ElementPosition;

        }

        public bool IsSchematicReadOnly
        {
            get { return _IsSchematicReadOnly; }
        }

        public int DesignID
        {
            get { return _DesignID; }
        }

        public int ElementPosition
        {
            get { return _ElementPosition; }
        }
    }
}
