using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    /// <summary>
    /// 4.0K design using a XAML map
    /// </summary>
	public class Design40KWithXamlMap : DesignBuck
	{
	    public XamlMapper _xamlMap;

	    public Design40KWithXamlMap()
			: base()
	    {
	        // The mapper starts empty. Lookups return only what a derived design has registered
	        // through the XamlMapAdd overloads.
	        _xamlMap = new XamlMapper();
	    }

        public override int GetPartPositionByRole(int channelNumber, ElementRoles elementRole)
		{
			// channelNumber is ignored, so every channel resolves to the same position for a given
			// role.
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

        /// <summary>
        /// Call this method from design specific XamlMap constructors to register the XAML positions with
        /// the base class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="role">The role.</param>
        /// <param name="socket">The socket.</param>
        /// <param name="isReadOnly">if set to <c>true</c> [is read only].</param>
        public void XamlMapAdd(string name, ElementRoles role, SocketTypes socket, bool isReadOnly)
        {
            _xamlMap.Add(name, role, socket, isReadOnly);
        }

        /// <summary>
        /// Call this method from design specific XamlMap constructors to register the XAML positions with
        /// the base class that need to be referenced by other XAML positions (This will be rare)
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="name">The name.</param>
        /// <param name="role">The role.</param>
        /// <param name="socket">The socket.</param>
        /// <param name="isReadOnly">if set to <c>true</c> [is read only].</param>
        public void XamlMapAdd(int position, string name, ElementRoles role, SocketTypes socket, bool isReadOnly)
        {
            // An explicit position lets other XAML entries refer to this one. The overloads
            // without a position leave position assignment to XamlMapper.
            _xamlMap.Add(position, name, role, socket, isReadOnly);
        }

        /// <summary>
        /// Call this method from design specific XamlMap constructors to register the XAML positions with
        /// the base class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="role">The role.</param>
        /// <param name="socket">The socket.</param>
        public void XamlMapAdd(string name, ElementRoles role, SocketTypes socket)
        {
            // This overload registers the socket as writable, the same as passing isReadOnly
            // false.
            _xamlMap.Add(name, role, socket, false);
        }

        /// <summary>
        /// Call this method from design specific XamlMap constructors to register the XAML positions with
        /// the base class that need to be referenced by other XAML positions (This will be rare)
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="name">The name.</param>
        /// <param name="role">The role.</param>
        /// <param name="socket">The socket.</param>
        public void XamlMapAdd(int position, string name, ElementRoles role, SocketTypes socket)
        {
            // This overload registers the socket at an explicit position and as writable.
            _xamlMap.Add(position, name, role, socket, false);
        }

        /// <summary>
        /// Call this method at the begining on the design specific XamlMap constructor to remove any
        /// design maps
        /// </summary>
        public void XamlMapClear()
        {
            // This is meant to run before any XamlMapAdd call in a design's map setup, so earlier
            // registrations do not mix with the new ones.
            _xamlMap.Clear();
        }

        /// <summary>
        /// Call this method after the design specific XamlMap constructor is finished to validate that
        /// there are no mapping issues
        /// </summary>
        public void XamlMapValidate()
        {
            // This is meant to run only after all XamlMapAdd calls, so it checks the complete set
            // of registrations.
            _xamlMap.Validate();
        }
	}
}
