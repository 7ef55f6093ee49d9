/*
 * Loads a design's schematic image into the picture box, sizes the control around it, and, when
 * the control is editable, overlays clickable labels built from the design's schematic hot spots.
 * loadSchematic gets the bitmap from DesignEngine. buildButtons then loads the design object from
 * the database, asks it for its handles, and parents each produced label onto the picture box.
 * Clicking a label parses its tag into four integers for a SelectElement dialog. An OK result
 * clears the user profile's cached objects and marks the design as updated. In read-only mode no
 * labels are built, and the messages control is shown below the image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop.WebControls;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;


namespace EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics
{
    partial class SchematicControl
    {
        /// <summary>
        /// Recreated on each buildButtons call; holds the hot-spot labels, with the matching
        /// tooltip labels kept in the list below.
        /// </summary>
        private List<Label> theButtons;
        private List<Label> theButtonToolTips;

        private void loadSchematic(bool loadFromCache)
        {
            // Zero means no design is selected, so nothing is loaded and the input bar and message
            // layout are left as they are.
            if (_selectedDesignID == 0) { return;  }
            string cacheKey = "DesignID_" + Program.MainWindow.UserProfile.DesignIDSelected.ToString(CultureInfo.InvariantCulture) + "_Schematic_";

                    DesignEngine de = new DesignEngine();
                    Bitmap bitmap = null;
                    bitmap = de.GetDesignSchematicImage(this._selectedDesignID);

            if (bitmap != null)
            {
                picSchematic.Image = null;
                picSchematic.Image = (Image)bitmap;
                // The picture box takes the bitmap's exact size, so the whole image shows
                // unscaled.
                picSchematic.Width = bitmap.Width;
                picSchematic.Height = bitmap.Height;
                // Images taller than 600 pixels turn on scrolling in the panel: a 900-pixel-high
                // image scrolls and a 500-pixel one does not.
                if (this.picSchematic.Height > 600)
                {
                    this.picPanel.AutoScroll = true;                                    
                }
                else
                {
                    this.picPanel.AutoScroll = false;                 
                }
                // The control's height becomes the bottom of the image. With the designer's top
                // offset of 18, a 271-high image gives 289.
                this.Height = picSchematic.Height + picSchematic.Location.Y;
                
                // Clickable hot-spot labels are built only when the control is editable.
                if (!IsReadOnly)
                {
                    buildButtons();
                }
                picSchematic.Invalidate();
            }
            // Runs even when no bitmap came back, so the input bar still reflects the current
            // read-only flag.
            inputBar1.IsReadOnly = IsReadOnly;
            inputBar1.Update();

            if (!IsReadOnly)
            {
                designMessagesControl1.Visible = false;
            }
            else
            {
               
                designMessagesControl1.Visible = true;
                designMessagesControl1.Update();
                // Placed directly under the image, and the control grows by its height so both
                // fit.
                designMessagesControl1.Location = new Point ( 0, picSchematic.Location.Y + picSchematic.Height);
                this.Height += designMessagesControl1.Height;
            }
        }

        private void buildButtons()
        {
            // Fresh lists are made on each call, so labels from an earlier design are not carried
            // over.
            theButtons = new List<Label>();
            theButtonToolTips = new List<Label>();
            getDesignSchematicButtons(_selectedDesignID, ref theButtons, ref theButtonToolTips);
            // If the design fails to load, the lists stay empty and the picture box is left with
            // no labels.
            picSchematic.Controls.Clear();
            if (theButtons != null)
            {
                bool isEVMDesign;
                foreach (Label lbl in theButtons) {
                    lbl.Parent = picSchematic;
                    // EVM designs get a handler that only shows a read-only notice instead of
                    // opening the element editor; the check uses the profile's selected design ID.
                    isEVMDesign = new DesignEngine().isDesignEVM(Program.MainWindow.UserProfile.DesignIDSelected);
                    if (!isEVMDesign) {
                        lbl.Click += new EventHandler(lbl_Click);
                    }
                    else {
                        lbl.Click += new EventHandler(lbl_Click_EVMDesign);
                    }
                    lbl.MouseHover += new EventHandler(lbl_MouseHover);
                }
            }
        }

        private void lbl_MouseHover(object sender, EventArgs e)
        {
            ((Control)sender).Cursor = Cursors.Hand;
        }

        private void lbl_Click_EVMDesign(object sender, EventArgs e) {
            MessageBox.Show("This is an EVM read-only design.", "EVM Design", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void lbl_Click(object sender, EventArgs e)
        {
            Cursor.Current=Cursors.WaitCursor;           
            // The tag holds semicolon-separated integers, so "3;1;0;2" becomes {3,1,0,2}. At least
            // four values are needed below, and a non-numeric part makes Convert.ToInt32 throw.
            string labelTag = ((Label)sender).Tag.ToString();
            string [] array = labelTag.Split(';');
            int [] tagIndexes = new int[array.Length];
            for (int n = 0; n < array.Length;n++ )
            {
                tagIndexes[n] = Convert.ToInt32(array[n]);
            }
            
            SelectElement se = new SelectElement(tagIndexes[0], tagIndexes[1], tagIndexes[2], tagIndexes[3]);
            DialogResult dr = se.ShowSelection();            
            if (dr == DialogResult.OK)
            {
                // After an accepted edit, cached objects are dropped, controls are flagged dirty,
                // and the selected design is recorded as updated.
                Program.MainWindow.UserProfile.RemoveCachedObjects();

                Program.MainWindow.UserProfile.SetControlsDirty = true;
                Program.MainWindow.UserProfile.DesignUpdated = Program.MainWindow.UserProfile.DesignIDSelected;              
            }
            // Restores the default cursor only if it is still the wait cursor set on entry.
            if (Cursor.Current == Cursors.WaitCursor)
            {
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Loads the design from the database. On failure it returns without adding labels, which
        /// leaves the caller's lists empty.
        /// </summary>
        public void getDesignSchematicButtons(int DesignID, ref List<Label> designButtons, ref List<Label> designButtonToolTips)
        {
            ControllerTypes type;
            Design design;

            DesignEngine de = new DesignEngine();
            OperationResult or = de.LoadDesignObjectFromDatabase(DesignID, out type, out design);
            if (!or.Success)
            {
                return;
            }

            getSchematicButtons(design,ref designButtons, ref designButtonToolTips);

        }

        private void getSchematicButtons(Design myDesign, ref List<Label> designButtons, ref List<Label> designButtonToolTips)
        {
            bool showBlueBox = false;
            // Handles are populated and inactive ones are hidden before the hot-spot list is read.
            myDesign.PopulateSchematicHandles();
            myDesign.SchematicButtonsHideInactive();
            List<SchematicHandle> buttonList = myDesign.SchematicHotSpots;
            
            Label lblTemp,lblTempTT;
            foreach (SchematicHandle sh in buttonList)
            {
                sh.ShowBorder = showBlueBox;
                lblTemp = new Label();
                lblTempTT = new Label();
                // Each handle fills both labels. The tooltip label is then shifted 20 pixels right
                // and down, so (100,40) becomes (120,60).
                sh.ProduceDTButton (ref lblTemp, ref lblTempTT);
                designButtons.Add(lblTemp);

                lblTempTT.Location = new Point(lblTempTT.Location.X + 20, lblTempTT.Location.Y + 20);
                designButtonToolTips.Add(lblTempTT);
            }
           
        }       
    }
}
