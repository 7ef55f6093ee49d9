/*
 * Answers the part-position lookups of a buck design from a XamlMapper instead of fixed tables in
 * code. Each lookup override forwards to the mapper held in _xamlMap. The XamlMapAdd overloads
 * fill that same mapper, and XamlMapClear and XamlMapValidate also act on it. The lookups
 * therefore return whatever the mapper holds at the time of the call, so a design must add its
 * records before the lookups are used.
 */
using System;
using System.Collections.Generic;

using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    public class DesignBuckWithXamlMap : DesignBuck
    {


        /// <summary>
        /// Public and created once in the constructor. Every lookup and every XamlMapAdd call goes
        /// through this one instance, so replacing it changes what all the overrides return.
        /// </summary>
        public EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap.XamlMapper _xamlMap;

        public DesignBuckWithXamlMap()
        {
            _xamlMap = new EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap.XamlMapper();
        }

        /// <summary>
        /// Only the role reaches the mapper, so channelNumber has no effect on the result. This is
        /// so even for records added through the XamlMapAdd overload that takes a channel number.
        /// </summary>
        public override int GetPartPositionByRole(int channelNumber, ElementRoles elementRole)
        {
            return _xamlMap.GetPartPositionByRole(elementRole);
        }

        public override ElementRoles GetRoleByPartPosition(int elementPositions)
        {
            return _xamlMap.GetRoleByPartPosition(elementPositions);
        }

        public override string GetDefaultRefDesByPosition(int position)
        {
            return _xamlMap.GetDefaultRefDesByPosition(position);
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            return _xamlMap.GetElementPositionsEnumerationArray();
        }

        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            return _xamlMap.GetSocketReadOnlyInfoByPosition(position);
        }

        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            return _xamlMap.GetSocketTypeByPosition(position);
        }

        /// <summary>
        /// No position is passed here, so the mapper's Add decides where the record goes. The
        /// result is the list of records that Add returns.
        /// </summary>
        public List<XamlMapRecord> XamlMapAdd(string name, ElementRoles role, SocketTypes socket, bool isReadOnly)
        {
            return _xamlMap.Add(name, role, socket, isReadOnly);
        }

        public List<XamlMapRecord> XamlMapAdd(int position, string name, ElementRoles role, SocketTypes socket, bool isReadOnly)
        {
            return _xamlMap.Add(position, name, role, socket, isReadOnly);
        }

        public List<XamlMapRecord> XamlMapAdd(int position, string name, ElementRoles role, SocketTypes socket, bool isReadOnly, int channelNum)
        {
            return _xamlMap.Add(position, name, role, socket, isReadOnly, channelNum);
        }

        /// <summary>
        /// Same as the four-argument overload, with isReadOnly fixed to false.
        /// </summary>
        public List<XamlMapRecord> XamlMapAdd(string name, ElementRoles role, SocketTypes socket)
        {
            return _xamlMap.Add(name, role, socket, false);
        }

        /// <summary>
        /// Same as the five-argument overload, with isReadOnly fixed to false.
        /// </summary>
        public List<XamlMapRecord> XamlMapAdd(int position, string name, ElementRoles role, SocketTypes socket)
        {
            return _xamlMap.Add(position, name, role, socket, false);
        }

        public void XamlMapClear()
        {
            _xamlMap.Clear();
        }

        /// <summary>
        /// Returns the mapper's own check of the records added so far.
        /// </summary>
        public bool XamlMapValidate()
        {
            return _xamlMap.Validate();
        }
    }
}
