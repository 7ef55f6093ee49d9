/*
 * A design variant that answers the part-position queries of DesignSWIFT from a XamlMapper table
 * instead of hard-coded switches. Each override forwards straight to the mapper. The XamlMapAdd
 * overloads, XamlMapClear and XamlMapValidate let callers fill, reset and check that table. The
 * constructor creates an empty map, so lookups return whatever the mapper gives for an empty table
 * until records are added.
 */
using System;
using System.Collections.Generic;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    public class DesignSWIFTWithXamlMap : DesignSWIFT
    {
        /// <summary>
        /// This public field is created in the constructor, and every lookup and edit in this class
        /// goes through this single instance.
        /// </summary>
        public XamlMapper _xamlMap;

        public DesignSWIFTWithXamlMap()
        {
            _xamlMap = new XamlMapper();
        }

        public override int GetPartPositionByRole(int channelNumber, ElementRoles elementRole)
        {
            // channelNumber is not passed on, so the result is the same for every channel.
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

        public override System.Array GetElementPositionsEnumerationArray()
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

        public List<XamlMapRecord> XamlMapAdd(string name, ElementRoles role, SocketTypes socket, bool isReadOnly)
        {
            return _xamlMap.Add(name, role, socket, isReadOnly);
        }

        public List<XamlMapRecord> XamlMapAdd(int position, string name, ElementRoles role, SocketTypes socket, bool isReadOnly)
        {
            return _xamlMap.Add(position, name, role, socket, isReadOnly);
        }

        /// <summary>
        /// These shorter overloads pass isReadOnly as false, so records added through them are
        /// never marked read-only.
        /// </summary>
        public List<XamlMapRecord> XamlMapAdd(string name, ElementRoles role, SocketTypes socket)
        {
            return _xamlMap.Add(name, role, socket, false);
        }

        public List<XamlMapRecord> XamlMapAdd(int position, string name, ElementRoles role, SocketTypes socket)
        {
            return _xamlMap.Add(position, name, role, socket, false);
        }

        public void XamlMapClear()
        {
            _xamlMap.Clear();
        }

        public bool XamlMapValidate()
        {
            return _xamlMap.Validate();
        }
    }
}
