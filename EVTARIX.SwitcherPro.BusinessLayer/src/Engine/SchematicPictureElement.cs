/*
 * Holds one image placed on a schematic; SocketNumber starts at -1 until a socket is assigned.
 */
using System.Drawing;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public class SchematicPictureElement
    {
        public string ImageUrl;
        public Point Position;
        public int SocketNumber;

        public SchematicPictureElement()
        {
            this.SocketNumber = -1;
        }
    }
}
