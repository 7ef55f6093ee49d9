/*
 * Holds the design's components arranged by channel. Each channel maps an element role to a
 * Socket, and each Socket holds an Element. Two parallel lists are indexed by channel number: one
 * of role-to-socket dictionaries and one of per-channel calculation results. AddChannels always
 * grows both lists together, so a channel's index means the same in each. Sockets are created with
 * setSocket, and setSocketComponent can only change the component of a socket that already exists.
 * The lookup methods return null or -1 when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MelviDor.DesignReport;
using MelviDor.PartsLibrary.Elements;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public class ElementChannels
    {
        private List<Dictionary<ElementRoles, Socket>> _Channels;
        private List<DesignChannelCalculation> _ChannelCalculations;

        public int Count
        {
            get
            {
                return _Channels.Count;
            }
        }

        /// <summary>
        /// Only checks the upper bound: a channel exists when its number is below Count.
        /// </summary>
        private bool ChannelExists(int channelNum)
        {
            if (_Channels.Count > channelNum)
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        public bool ContainsRole(int channelNum, ElementRoles theRole)
        {
            return SocketExists(channelNum, theRole);
        }

        /// <summary>
        /// Indexes _Channels directly, so a channel number at or above Count throws
        /// ArgumentOutOfRangeException instead of returning false. ContainsRole, getSocketComponent
        /// and getSocket(channel, role) behave the same way.
        /// </summary>
        private bool SocketExists(int channelNum, ElementRoles role)
        {
            if (_Channels[channelNum].ContainsKey(role))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void AddChannels(int Count)
        {
            for (int a = 0; a < Count; a++)
            {
                _Channels.Add(new Dictionary<ElementRoles, Socket>());
                _ChannelCalculations.Add(new DesignChannelCalculation());
            }

        }

        public ElementChannels(int NumChannels)
        {
            // Zero or a negative count is raised to 1, so every instance has at least one channel.
            if (NumChannels < 1) { NumChannels = 1; }

            _Channels = new List<Dictionary<ElementRoles, Socket>>();
            _ChannelCalculations = new List<DesignChannelCalculation>();

            AddChannels(NumChannels);
        }

        public ElementChannels()
        {
            _Channels = new List<Dictionary<ElementRoles, Socket>>();
            _ChannelCalculations = new List<DesignChannelCalculation>();

            AddChannels(1);
        }

        public void setSocketComponent(int channelNum, ElementRoles role, Element device)
        {
            if (ChannelExists(channelNum))
            {
                if (SocketExists(channelNum, role))
                {
                    Element oldElement = _Channels[channelNum][role].Component;
                    String oldRefdes = "";
                    if (oldElement != null && oldElement.RefDes != null)
                    {
                        oldRefdes = oldElement.RefDes;
                    }

                    // When the new device has no reference designator, it takes the old one. This
                    // keeps the designator stable when a part is swapped.
                    if (oldRefdes != "" && device.RefDes == null)
                    {
                        device.RefDes = oldRefdes;
                    }

                    _Channels[channelNum][role].Component = device;
                }
                else
                {
                    // Throws when the role has no socket yet; call setSocket first.
                    throw new System.MethodAccessException("Attempted to update a device in SetSocketElement method for a device that doesn't exist.");
                }
            }
            else
            {
                throw new System.MethodAccessException("Attempted to update a device in SetSocketElement method in a channel that doesn't exist.");
            }

        }

        public Element getSocketComponent(int channelNum, ElementRoles role)
        {
            if (SocketExists(channelNum, role))
            {
                return _Channels[channelNum][role].Component;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Searches channels in index order and returns the first socket whose schematic Position
        /// matches, or null if none matches.
        /// </summary>
        public Socket getSocket(int SchematicPosition)
        {
            List<Socket> theSockets = null;
            int a = 0;
            Socket s;
            for (a=0; a<_Channels.Count; a++)
            {
                theSockets = getSockets(a);
                foreach (Socket s1 in theSockets)
                {
                    if (s1.Position == SchematicPosition)
                    {
                        s = s1;
                        return s;
                    }
                }
            }
            return null;            
        }

        public Socket getSocket(int channelNum, ElementRoles role)
        {
            if (SocketExists(channelNum, role))
            {
                return _Channels[channelNum][role];
            }
            else
            {
                return null;
            }
        }

        public void setSocket(int channelNum, ElementRoles role, Socket socket)
        {
            if (ChannelExists(channelNum))
            {
                // Removing the role before adding it avoids the ArgumentException that
                // Dictionary.Add throws on a duplicate key, so this replaces any existing socket.
                if(SocketExists(channelNum, role))
                {
                    _Channels[channelNum].Remove(role);
                }

                _Channels[channelNum].Add(role, socket);

            }
            else
            {
                throw new System.MethodAccessException("Attempted to update a device in SetSocketElement method in a channel that doesn't exist.");
            }
        }

        public DesignChannelCalculation getCalculation(int channelNum)
        {
            // Returns null, rather than throwing, for a channel number past the end.
            if (channelNum < _ChannelCalculations.Count)
            {
                return _ChannelCalculations[channelNum];
            }
            else
            {
                return null;
            }
        }

        public int getChannelNumFromSocketPosition(int Position)
        {
            //Socket position is the graphics model's schematic position

            List<Socket> theSockets = null;
            Socket subject = getSocket(Position);
            int a = 0;

            for (a = 0; a < _Channels.Count; a++)
            {
                theSockets = getSockets(a);
                foreach (Socket s in theSockets)
                {
                    // The object casts force a reference comparison. When no socket has the
                    // position, subject is null, and since getSockets skips null sockets the loop
                    // finds no match and returns -1.
                    if ((object)s == (object)subject)
                    {
                        return a;
                    }
                }
            }

            return -1;

        }

        /// <summary>
        /// Flattens all channels in channel order. Within a channel, sockets come in dictionary
        /// enumeration order.
        /// </summary>
        public List<Socket> getSockets()
        {
            List<Socket> socketList = new List<Socket>();
            List<Socket> communalList = null;
            for (int a = 0; a < _Channels.Count; a++)
            {
                communalList = getSockets(a);
                foreach (Socket s in communalList)
                {
                    socketList.Add(s);
                }
            }
            return socketList;
        }

        public List<Socket> getSockets(int ChannelNum)
        {
            List<Socket> socketList = new List<Socket>();
            Dictionary<ElementRoles, Socket> CurrentChannel = _Channels[ChannelNum];
            foreach (KeyValuePair<ElementRoles, Socket> kvp in CurrentChannel)
            {
                Socket s = kvp.Value;
                // Null sockets stored through setSocket are left out of the list.
                if (s != null)
                {
                    socketList.Add(s);
                }
            }
            return socketList;
        }

        public List<Element> getComponents()
        {
            List<Element> componentList = new List<Element>();
            List<Element> communalList = null;
            for (int a = 0; a < _Channels.Count; a++)
            {
                communalList = getComponents(a);
                foreach (Element e in communalList)
                {
                    componentList.Add(e);
                }
            }
            return componentList;
        }

        public List<Element> getComponents(int ChannelNum)
        {
            List<Element> componentList = new List<Element>();
            Dictionary<ElementRoles, Socket> CurrentChannel = _Channels[ChannelNum];
            foreach (KeyValuePair<ElementRoles, Socket> kvp in CurrentChannel)
            {
                Socket s = kvp.Value;
                if (s.Component != null)
                {
                    componentList.Add(s.Component);
                }
            }
            return componentList;
        }



        public void removeRole(int channelNum, ElementRoles role)
        {
            // Does nothing when the channel or the role is missing.
            if (ChannelExists(channelNum) && SocketExists(channelNum, role))
            {
                _Channels[channelNum].Remove(role);
            }
        }



    }
}
