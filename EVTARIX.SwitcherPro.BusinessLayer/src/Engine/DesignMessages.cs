/*
 * Keeps a design's messages in one private list, in the order they were added until SortByType
 * reorders it. Adding, clearing by channel or category, and the error and warning checks all act
 * on that same list.
 */
using System;
using System.Collections.Generic;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// The messages a design calculation raises for the user (errors, warnings, information),
    /// kept per channel.
    /// </summary>
    [Serializable]
    public partial class DesignMessages
    {
        private List<DesignMessage> _messages = new List<DesignMessage>();

        public void Add(DesignMessage message)
        {
            _messages.Add(message);
        }

        /// <summary>
        /// Messages added without a channel go to channel 0, so ClearAll(0) removes them too.
        /// </summary>
        public void Add(string text, DesignMessage.DesignMessageTypes type, DesignMessage.DesignMesssageCategory category, int channelNum = 0)
        {
            _messages.Add(new DesignMessage(text, type, category, channelNum));
        }

        public List<DesignMessage> GetAll()
        {
            // Returns a shallow copy: callers may add or remove entries without changing this
            // store, but the DesignMessage objects themselves are shared.
            return new List<DesignMessage>(_messages);
        }

        public DesignMessage GetMessage(int index)
        {
            // Throws ArgumentOutOfRangeException when index is outside 0 to Count() - 1.
            return _messages[index];
        }

        public int Count()
        {
            return _messages.Count;
        }

        public void ClearAll()
        {
            _messages.Clear();
        }

        /// <summary>Removes the messages of one channel.</summary>
        public void ClearAll(int channelNum)
        {
            _messages.RemoveAll(m => m.ChannelNum == channelNum);
        }

        public void RemoveByCategory(DesignMessage.DesignMesssageCategory category)
        {
            _messages.RemoveAll(m => m.Category == category);
        }

        public bool DesignHasErrors()
        {
            // False when the list is empty.
            return _messages.Exists(m => m.Type == DesignMessage.DesignMessageTypes.Error);
        }

        public bool DesignHasWarnings()
        {
            return _messages.Exists(m => m.Type == DesignMessage.DesignMessageTypes.Warning);
        }

        /// <summary>Orders the messages Error, Warning, Info (DesignMessage.CompareTo).</summary>
        public void SortByType()
        {
            // List.Sort is not stable, so messages of the same type may change their relative
            // order.
            _messages.Sort((a, b) => a.CompareTo(b));
        }
    }
}
