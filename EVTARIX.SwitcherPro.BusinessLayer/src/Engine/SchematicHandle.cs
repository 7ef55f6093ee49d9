/*
 * Describes one clickable hotspot on a schematic picture and renders it for two front ends: an
 * absolutely positioned web ImageButton or a Windows Forms label with a tooltip. Both renderings
 * use the same public fields for position, size, tooltip HTML and element identity. The web path
 * embeds the tooltip and a click handler in script. The desktop path turns the HTML into plain
 * text, shows the bold part as the tooltip title, and packs the identity into the label's Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public class SchematicHandle
    {
        public Point Position;
        public int Width;
        public int Height;
        public string ToolTip_HTML;
        public bool Active;
        public bool ShowBorder;
        public int ElementPosition;
        public int SocketType;
        public int ElementType;
        public int DesignID;
        /// <summary>
        /// One ToolTip instance per handle. ProduceDTButton sets its title, so the last call wins
        /// for every control attached to it.
        /// </summary>
        private System.Windows.Forms.ToolTip hotSpotToolTip;

        /// <summary>
        /// Defaults to an active, bordered 20×20 hotspot at the origin. The tooltip is set to show
        /// with no delay and no reshow delay.
        /// </summary>
        public SchematicHandle()
        {
            this.Active = true;
            this.Position = new Point(0, 0);
            this.Width = 20;
            this.Height = 20;
            this.ToolTip_HTML = "Empty Tool tip";
            this.ShowBorder = true;
            this.hotSpotToolTip = new System.Windows.Forms.ToolTip(new System.ComponentModel.Container());

            this.hotSpotToolTip.BackColor = System.Drawing.Color.White;
            this.hotSpotToolTip.AutomaticDelay = 0;
            this.hotSpotToolTip.UseFading = true;
            this.hotSpotToolTip.ReshowDelay = 0;

        }

        /// <summary>
        /// Builds a transparent image button layered above the schematic at z-index 20. Each call
        /// returns a new control.
        /// </summary>
        public System.Web.UI.WebControls.ImageButton ProduceImageButton()
        {
            System.Web.UI.WebControls.ImageButton hotSpot = new System.Web.UI.WebControls.ImageButton();

            hotSpot.BorderWidth = System.Web.UI.WebControls.Unit.Pixel(this.getBorderWidth());
            // The hand cursor is added only for active hotspots. Position and size come straight
            // from the fields as pixel values.
            hotSpot.Style.Value = "position: absolute; z-index: 20; background-color:transparent; "
                + (this.Active ? "cursor: pointer; cursor: hand; " : "")
                + "left:" + this.Position.X + "px; "
                + "top:" + this.Position.Y + "px; "
                + "width:" + this.Width + "px; "
                + "height:" + this.Height + "px;";

            hotSpot.ImageUrl = "HotSpotBlank.gif";
            // ToolTip_HTML is inserted between single quotes in script, so it is escaped for a
            // script string literal first.
            hotSpot.Attributes["onmouseover"] = "DisplayTooltip('" + escapeScriptString(this.ToolTip_HTML) + "','white')";
            // Clears the tooltip on mouse out, whatever the handle's state.
            hotSpot.Attributes["onmouseout"] = "DisplayTooltip('')";

            if (this.Active)
            {
                // Only active hotspots get a click handler. It passes DesignID, ElementPosition,
                // SocketType and ElementType in that order, so the script must expect the same
                // argument order.
                hotSpot.Attributes["onclick"] = "ShowSelectElementWindow(" + this.DesignID + "," + this.ElementPosition + "," + this.SocketType + "," + this.ElementType + ");";
            }
            return hotSpot;
        }

        /// <summary>
        /// Fills caller-owned labels instead of creating controls. It sets the hotspot's geometry
        /// and its plain-text tooltip, and it mirrors that text into toolTipLabel.
        /// </summary>
        public void ProduceDTButton(ref System.Windows.Forms.Label hotSpot, ref System.Windows.Forms.Label toolTipLabel)
        {


            hotSpot.Location = this.Position;
            hotSpot.Width = this.Width;
            hotSpot.Height = this.Height;
            hotSpot.BackColor = System.Drawing.Color.Transparent;

            // Both line-break spellings become newlines, and doubled newlines are merged once.
            // Three or more newlines in a row are only partly reduced.
            string TipHTML = this.ToolTip_HTML.Replace("<br>", "\n");
            TipHTML = TipHTML.Replace("<br/>", "\n");
            TipHTML = TipHTML.Replace("\n\n", "\n");

            // the title is shown separately as the tooltip title
            int begin = TipHTML.IndexOf("<b>");
            // The +4 makes end point past "</b>". When "</b>" is missing, end becomes 3, and the
            // begin check below then skips the removal unless "<b>" sits at index 3 or earlier.
            int end = TipHTML.IndexOf("</b>") + 4;
            // Only the first bold span is removed. Example: "<b>L1</b><br>10uH" becomes "\n10uH"
            // here and "10uH" after the leading newline is stripped.
            if (begin >= 0 && end - 4 >= begin)
            {
                TipHTML = TipHTML.Remove(begin, end - begin);
            }

            TipHTML = TipHTML.Replace("<table><tr><td nowrap>", "");
            TipHTML = TipHTML.Replace("</td></tr></table>", "");

            // Strips a single leading newline, which the removed title often leaves behind.
            if (TipHTML.IndexOf("\n") == 0)
            {
                TipHTML = TipHTML.Remove(0, 1);
            }
            // A single space keeps the caption non-empty when nothing is left after stripping.
            if (TipHTML.Length == 0)
            {
                TipHTML = " ";
            }
            this.hotSpotToolTip.SetToolTip(hotSpot, TipHTML);

            // get the title
            begin = this.ToolTip_HTML.IndexOf("<b>") + 3;
            end = this.ToolTip_HTML.IndexOf("</b>");
            if (begin >= 3 && end >= begin)
            {
                this.hotSpotToolTip.ToolTipTitle = this.ToolTip_HTML.Substring(begin, end - begin);
            }

            // Packs the same identity as the web click handler, separated by semicolons, for the
            // desktop side to parse.
            hotSpot.Tag = this.DesignID + ";" + this.ElementPosition + ";" + this.SocketType + ";" + this.ElementType;
            toolTipLabel.Text = TipHTML;
            toolTipLabel.BackColor = System.Drawing.Color.Blue;

        }

        private void hotSpot_MouseHover(object hotSpot, EventArgs e)
        {
            ((System.Windows.Forms.Control)hotSpot).Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private int getBorderWidth()
        {
            if (this.ShowBorder) return 1;
            return 0;
        }

        /// <summary>
        /// Makes text safe to place inside a single-quoted script literal. Backslashes are doubled
        /// first so the escapes added afterwards are not escaped again. "&lt;" becomes \x3C, and
        /// the Unicode line and paragraph separators are escaped. Null gives an empty string.
        /// </summary>
        private static string escapeScriptString(string text)
        {
            if (text == null) return "";
            return text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"")
                .Replace("\r", "\\r").Replace("\n", "\\n").Replace("<", "\\x3C")
                .Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029");
        }



    }


}
