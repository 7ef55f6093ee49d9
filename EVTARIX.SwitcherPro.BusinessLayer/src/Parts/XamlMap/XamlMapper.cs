using System;
using System.Collections.Generic;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap
{
    /// <summary>
    /// Ordered list of socket records where the list index is the element position; all adds to one
    /// map must use either in-order or out-of-order entry.
    /// </summary>
    public class XamlMapper
    {
        private enum InputType { NotDefined, AddInOrder, AddOutOfOrder }

        private InputType _inputType;

        private List<XamlMapRecord> _xamlMap;
    
        public XamlMapper()
        {
            _xamlMap = new List<XamlMapRecord>();
            _inputType = InputType.NotDefined;
        }

        /// <summary>
        /// This is a public accessor for the XAML map so that it
        /// may be used in module to assign xaml and parts to one another. 
        /// </summary>
        public List<XamlMapRecord> MapObject { get { return _xamlMap; } }

        #region Public Methods

        /// <summary>
        /// Clears the map so it may be repopulated. 
        /// Typically used in a design module when
        /// changing the BOM of a part.
        /// </summary>
        public void Clear()
        {
            _xamlMap.Clear();
        }

        /// <summary>
        /// Returns a role's index (personality map position) in XAMLMapper for a given role..
        /// </summary>
        /// <param name="role">Elemnet role in the personality map</param>
        /// <returns>Position of element in the personality map.</returns>
        public int GetPartPositionByRole(ElementRoles role)
        {
            // Returns the first matching index, or -1 when the role is absent.
            return _xamlMap.FindIndex(delegate(XamlMapRecord i) { return i.Role == role; });
        }


        /// <summary>
        /// Returns a role for a specific position passed. The role gets cast to ElementRoles and returned to 
        /// the calling model so it may be used without trouble. 
        /// </summary>
        /// <param name="position">Position of the role in a personality map</param>
        /// <returns>Role of an element.</returns>
        public ElementRoles GetRoleByPartPosition(int position)
        {
            // Out-of-range positions return RoleNotDefined instead of throwing.
            ElementRoles role = ElementRoles.RoleNotDefined;
            if (position < _xamlMap.Count && position >= 0)
            {
                role = _xamlMap[position].Role;
            }

            return role;
        }

        /// <summary>
        /// Returns what the read only pattern of a material element in the personality map
        /// </summary>
        /// <param name="position">Position of the material element</param>
        /// <returns>If the material is read only, XAML needs to know to how to populate the Cell</returns>
        public bool GetSocketReadOnlyInfoByPosition(int position)
        {
            // Out-of-range positions read as not read-only.
            bool isReadOnly = false;

            if (position < _xamlMap.Count && position >= 0)
            {
                isReadOnly = _xamlMap[position].IsReadOnly;
            }

            return isReadOnly;
        }


        /// <summary>
        /// Calls back on position to retrieve the socket type no matter what the role
        /// is in the personality map.
        /// </summary>
        /// <param name="position">Position in the personality map to retrieve the
        /// socket type.</param>
        /// <returns>SocketType of the element at the position passed.</returns>
        public SocketTypes GetSocketTypeByPosition(int position)
        {
            // Out-of-range positions return SocketTypes.NotDefined.
            SocketTypes socket = SocketTypes.NotDefined;

            if (position < _xamlMap.Count && position >= 0)
            {
                socket = _xamlMap[position].SocketType;
            }

            return socket;
        }

        /// <summary>
        /// Returns the default RefDes asscociated with an element passed via position argument.
        /// </summary>
        /// <param name="position"> Position of the element in the personality map.</param>
        /// <returns>RefDes of the element from the XAMLMapper list which is
        /// also associated with the XAML Pro RefDes attribute in the ProCircuit Part declaration.</returns>
        public string GetDefaultRefDesByPosition(int position)
        {
            string refDes;
            // Out-of-range or empty map returns the text "NoRefDes"; a null padding slot at a
            // valid position would throw here.
            if (_xamlMap.Count == 0 || position >= _xamlMap.Count || position < 0)
            {
                refDes = "NoRefDes";
            }
            else
            {
                refDes = _xamlMap[position].Name;
            }

            return refDes;
        }

        /// <summary>
        /// Returns 0..Count-1 in order, so an empty map gives an empty array; padded null slots are
        /// included.
        /// </summary>
        public Array GetElementPositionsEnumerationArray()
        {

            int[] enumArray = new int[_xamlMap.Count];
            for (int i = 0; i < _xamlMap.Count; i++)
            {
                enumArray[i] = i;
            }

            return enumArray;
        }
        

        #region validation routines

        /// <summary>
        /// Reports false for an empty map, any null padding slot left by out-of-order adds, or
        /// duplicate names or roles.
        /// </summary>
        public bool IsValid()
        {
            bool isValid = true;
            // The map should contain entries
            if(_xamlMap.Count()==0)
            {
                isValid = false;
            }

            // No positions in the map should be null
            foreach (XamlMapRecord mapRecord in _xamlMap)
            {
                if (mapRecord == null)
                {
                    isValid = false;
                    break;
                }
            }

            // Duplicate checks run only when no slot is null, since m.Name on a null record would
            // throw.
            if (isValid)
            {
                // The refDes should be unique
                if (_xamlMap.Select(m => m.Name).Distinct().Count() != _xamlMap.Count()
                    // For now the roles should be unique
                    || _xamlMap.Select(m => m.Role).Distinct().Count() != _xamlMap.Count()
                    )
                {
                    isValid = false;
                }

            }


            return isValid;
        }

        /// <summary>
        /// Simple helper call to send back an exception for xamlMapper errors.
        /// </summary>
        /// <returns>True if no exception occurs.</returns>
        /// <exception cref="BusinessLayerException">Occurs with the XAML Map is not in a valid state.</exception>
        public bool Validate()
        {
            if (!IsValid())
            {
                throw new BusinessLayerException("XAML Mapper returns errors. Please check Xaml Add's for errors.");
            }

            return true;
        }
        #endregion

        #endregion

        /// <summary>
        /// Adds a XAML Pro element record to the map in the next available element position.
        /// Used when entering XAML packing lists in order of the positions to be occupied.
        /// </summary>
        /// <param name="name">Reference designator associated with the socket.</param>
        /// <param name="role"> Role the element takes in the topology.</param>
        /// <param name="socket"> Socket type.</param>
        /// <param name="isReadOnly">Specify if the parameter is read only in PIG</param>
        public List<XamlMapRecord> Add(string name, ElementRoles role, SocketTypes socket, bool isReadOnly)
        {
            // Appends at the current end, so the position equals the count before the add.
            return Add(_xamlMap.Count, name, role, socket, isReadOnly, InputType.AddInOrder);
        }

        public List<XamlMapRecord> Add(string name, ElementRoles role, SocketTypes socket)
        {
            return Add(_xamlMap.Count, name, role, socket, false, InputType.AddInOrder);
        }


        /// <summary>
        /// Adds a XAML Pro element record to the map in a specific position. Default value of IsReadOnly = false will be used.
        /// DOES NOT check for Role consistency.
        /// Used when entering part declarations out of order or only populating selected positions.
        /// </summary>
        /// <param name="position">This is the specific index in the map where the record will be put. Note position 0 based indexing.</param>
        /// <param name="name">Reference designator associated with the socket.</param>
        /// <param name="role"> Role the element takes in the topology.</param>
        /// <param name="socket"> Socket type.</param>
        public List<XamlMapRecord> Add(int position, string name, ElementRoles role, SocketTypes socket)
        {
            return Add(position, name, role, socket, false, InputType.AddOutOfOrder);
        }

        /// <summary>
        /// Adds a XAML Pro element record to the map in a specific position.
        /// DOES NOT check for Role consistency.
        /// Used when entering part declarations out of order or only populating selected positions.
        /// </summary>
        /// <param name="position">This is the specific index in the map where the record will be put. Note position 0 based indexing.</param>
        /// <param name="name">Reference designator associated with the socket.</param>
        /// <param name="role"> Role the element takes in the topology.</param>
        /// <param name="socket"> Socket type.</param>
        /// <param name="isReadOnly">Specify if the parameter is read only in PIG</param>
        public List<XamlMapRecord> Add(int position, string name, ElementRoles role, SocketTypes socket, bool isReadOnly)
        {
            return Add(position, name, role, socket, isReadOnly, InputType.AddOutOfOrder);
        }

        /// <summary>
        /// Adds a XAML Pro element record to the map in a specific position. 
        /// Used when entering part declarations out of order or only populating selected positions.
        /// </summary>
        /// <param name="position">This is the specific index in the map where the record will be put. Note position 0 based indexing.</param>
        /// <param name="name">Reference designator associated with the socket.</param>
        /// <param name="role"> Role the element takes in the topology.</param>
        /// <param name="socket"> Socket type.</param>
        /// <param name="isReadOnly">Specify if the parameter is read only in PIG</param>
        /// <param name="channelNum">Specify the channel number</param>
        public List<XamlMapRecord> Add(int position, string name, ElementRoles role, SocketTypes socket, bool isReadOnly, int channelNum)
        {
            return Add(position, name, role, socket, isReadOnly, InputType.AddOutOfOrder, channelNum);
        }

        /// <summary>
        /// Private method that is common to all public versions of Add
        /// </summary>
        /// <param name="position">This is the specific index in the map where the record will be put. Note position 0 based indexing.</param>
        /// <param name="name">Reference designator associated with the socket.</param>
        /// <param name="role"> Role the element takes in the topology.</param>
        /// <param name="socket"> Socket type.</param>
        /// <param name="isReadOnly">Specify if the parameter is read only in PIG</param>
        /// <param name="inputType">The order of entry must be in-order or out-of-order</param>
        private List<XamlMapRecord> Add(int position, string name, ElementRoles role, SocketTypes socket, bool isReadOnly, InputType inputType)
        {
            int channelNum = 0;
            return Add(position, name, role, socket, isReadOnly, inputType, channelNum);
        }

        private List<XamlMapRecord> Add(int position, string name, ElementRoles role, SocketTypes socket, bool isReadOnly, InputType inputType, int channelNum)
        {

            if (channelNum < 0)
            {
                throw new BusinessLayerException("XamlMapper.Add() Channel number cannot be less than 0.");
            }

            // The first add fixes the entry mode; Clear empties the list but leaves the mode set,
            // so a cleared map still accepts only that mode.
            if (_inputType != inputType && _inputType != InputType.NotDefined)
            {
                throw new BusinessLayerException("XamlMapper.Add() Inconsistent positioning method for entering element records used.");
            }
            if (position < 0)
            {
                throw new BusinessLayerException("XamlMapper.Add() value of position < 0.");
            }
            if (string.IsNullOrEmpty(name))
            {
                throw new BusinessLayerException("XamlMapper.Add() value of name is missing.");
            }
            // Pad the list to the position if necessary
            if (position - _xamlMap.Count() >= 0)
            {
                _xamlMap.AddRange(Enumerable.Repeat<XamlMapRecord>(null, position - _xamlMap.Count() + 1));
            }


            // Recorded only after all checks pass, so a rejected first add leaves the mode
            // undefined.
            _inputType = inputType;

            _xamlMap[position] = new XamlMapRecord(name, role, socket, isReadOnly, channelNum);

            // The same live list is returned, so callers that modify it change the map.
            return _xamlMap;
        }
    }
}
