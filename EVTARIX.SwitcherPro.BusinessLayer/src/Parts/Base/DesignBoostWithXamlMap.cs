using System.Collections.Generic;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    /// <summary>
    /// Boost design whose part positions, roles, reference designators and socket details all come
    /// from a XamlMapper rather than from fixed enumerations.
    /// </summary>
    public class DesignBoostWithXamlMap : DesignBoost
    {
        public XamlMapper _xamlMap;

        public DesignBoostWithXamlMap()
            : base()
        {
            // The map starts empty; derived designs fill it through the XamlMapAdd overloads.
            _xamlMap = new XamlMapper();
        }

        /// <summary>
        /// Get a part position from its role.
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <param name="elementRole"></param>
        /// <returns></returns>
        public override int GetPartPositionByRole(int channelNumber, ElementRoles elementRole)
        {
            // The map holds a single channel layout, so channelNumber is ignored and every channel
            // resolves to the same position.
            return _xamlMap.GetPartPositionByRole(elementRole);
        }

        /// <summary>
        /// Get the role of a part usig its position.
        /// </summary>
        /// <param name="elementPositions"></param>
        /// <returns></returns>
        public override ElementRoles GetRoleByPartPosition(int elementPositions)
        {
            return _xamlMap.GetRoleByPartPosition(elementPositions);
        }

        /// <summary>
        /// Get the part's refDes.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override string GetDefaultRefDesByPosition(int position)
        {
            return _xamlMap.GetDefaultRefDesByPosition(position);
        }

        /// <summary>
        /// used to get dynamically all positions as is called by base class update method. 
        /// </summary>
        /// <returns></returns>
        public override System.Array GetElementPositionsEnumerationArray()
        {
            // The base class update method calls this, so the array reflects whatever the map
            // holds at the time of the call.
            return _xamlMap.GetElementPositionsEnumerationArray();
        }

        /// <summary>
        /// Gets the readonly status of a part.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            return _xamlMap.GetSocketReadOnlyInfoByPosition(position);
        }

        /// <summary>
        /// Get the socket type of a part.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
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
        /// Shorthand that adds a record which is not read-only.
        /// </summary>
        public List<XamlMapRecord> XamlMapAdd(string name, ElementRoles role, SocketTypes socket)
        {
            return _xamlMap.Add(name, role, socket, false);
        }

        /// <summary>
        /// Shorthand that adds a record at an explicit position which is not read-only.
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
        /// The result comes only from XamlMapper.Validate; nothing here acts on a false result.
        /// </summary>
        public bool XamlMapValidate()
        {
            return _xamlMap.Validate();
        }
    }
}
