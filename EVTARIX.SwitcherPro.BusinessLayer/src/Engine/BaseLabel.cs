/*
 * Holds a schematic label's text, position and style, where the isBold flag switches between a
 * bold blue and a normal black style. SchematicNameValueLabel pairs a name label with a value
 * label for one component socket.
 */
using System.Drawing;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public class BaseLabel
    {
        protected SchematicLabelStye _LabelStyle;

        public string Text;

        public Point Position;


        /******************COnstructors***************************/
        public BaseLabel()
        {
            // Defaults to the text "Empty" at the origin in normal style.
            _LabelStyle = SchematicLabelStye.BlackNormal;
            Text = "Empty";
            Position = new Point(0, 0);
            _LabelStyle = SchematicLabelStye.BlackNormal;
        }

        public BaseLabel(string text, int xPos, int yPos)
        {
            Text = text;
            Position = new Point(xPos, yPos);
            _LabelStyle = SchematicLabelStye.BlackNormal;
        }

        public BaseLabel(string text)
        {
            Text = text;
            Position = new Point(0, 0);
            _LabelStyle = SchematicLabelStye.BlackNormal;
        }


        public bool isBold
        {
            get
            {
                // True only for BlueBold; setting false always selects BlackNormal, replacing any
                // other style.
                return (_LabelStyle == SchematicLabelStye.BlueBold);
            }

            set
            {
                if (value == true)
                {
                    _LabelStyle = SchematicLabelStye.BlueBold;
                }
                else
                {
                    _LabelStyle = SchematicLabelStye.BlackNormal;
                }
            }
        }
    }//End Class BaseLabel


    /// <summary>
    /// This is a type of label which represents a component value specifically (as 
    /// opposed to a label which displays its own name and an auto-generated position).
    /// 
    /// </summary>
    public class SchematicNameValueLabel
    {
        public BaseLabel Name;
        public BaseLabel Value;
        public bool Visible;
        public int SocketNumber;

        public SchematicNameValueLabel()
        {
            Name = new BaseLabel();
            // The value label starts 10 units below the name label at the origin.
            Value = new BaseLabel("Value", 0, 10);
            Visible = true;
            SocketNumber = 0;
        }
    }//End Class SchematicNameValueLabel
}//End NameSpace
