/*
 * Holds one map entry: a name, an ElementRoles value, a SocketTypes value, a read-only flag and a
 * channel number, each exposed as a plain read/write property over its backing field; XamlMapper
 * keeps these in a list indexed by position.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap
{
    public class XamlMapRecord
    {
        private string _name;
        private ElementRoles _role;
        private bool _isReadOnly;
        private SocketTypes _socketType;
        private int _channelNum;

        /// <summary>
        /// Stores the arguments unchanged; XamlMapper's Add checks beforehand that the name is
        /// non-empty and the channel number is not negative.
        /// </summary>
        public XamlMapRecord(string name, ElementRoles role, SocketTypes socketType, bool isReadOnly, int channelNum)
        {
            _name = name;
            _role = role;
            _socketType = socketType;
            _isReadOnly = isReadOnly;
            _channelNum = channelNum;
        }

        /// <summary>
        /// Leaves the name null, both enum fields at their zero value, IsReadOnly false and
        /// ChannelNum 0.
        /// </summary>
        public XamlMapRecord()
        {
        }
        
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public ElementRoles Role
        {
            get { return _role; }
            set { _role = value; }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        public SocketTypes SocketType
        {
            get { return _socketType; }
            set { _socketType = value; }
        }

        public int ChannelNum
        {
            get { return _channelNum; }
            set { _channelNum = value; }
        }
    }
}
