/*
 * A test form that places one view control at a time in panel1 for manual checks. The buttons
 * share one piece of state, Program.MainWindow.UserProfile.DesignIDSelected. The form's Load event
 * sets it, the SingleChannel, DualChannel and DesignMessage buttons overwrite it, and both
 * schematic buttons copy it into the new SchematicControl. Because of this, the design must be
 * chosen before a view is opened for that view to use it. Views differ only in when ReDraw or
 * Update is called relative to being added to the panel.
 */
#region
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop;
using EVTARIX.SwitcherPro.Desktop.Global;
using EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics;
using EVTARIX.SwitcherPro.Desktop.WebControls.AnalysisControl;
using EVTARIX.SwitcherPro.Desktop.WebControls.BillOfMaterials;
using EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency;
using EVTARIX.SwitcherPro.Desktop.WebControls.InfoControls;
using EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse;
using EVTARIX.SwitcherPro.Desktop.WebControls.Messages;
using EVTARIX.SwitcherPro.Desktop.WebControls.Stress;
using EVTARIX.SwitcherPro.Desktop.WebControls.WhatIfAnalysis;

#endregion

namespace SwitcherProDT.temp
{
    /// <summary>
    /// Test form that shows one view control at a time in panel1. Each button clears the panel,
    /// adds a new control and resizes the panel to that control.
    /// </summary>
    public class temp : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this field, so the null check in Dispose skips it and
        /// base.Dispose releases the buttons and the panel.
        /// </summary>
        private IContainer components;
        private Button loopResponse;
        private Button btnEfficiency;
        private Button btnWhatIfAnalysis;
        /// <summary>
        /// The panel starts at 200 by 100 and is never reset. Each view resizes it, so it keeps the
        /// last view's size until another view replaces it.
        /// </summary>
        private Panel panel1;
        private Button btnBOM;
        private Button btnStress;
        private Button btnAnalysis;
        private Button designInfo;
        private Button SingleChannel;
        private Button DualChannel;
        private Button btnSchematic;
        private Button btnNewDesign;
        private Button button1;
        private Button button2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
     
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.loopResponse = new System.Windows.Forms.Button();
            this.btnEfficiency = new System.Windows.Forms.Button();
            this.btnWhatIfAnalysis = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnBOM = new System.Windows.Forms.Button();
            this.btnStress = new System.Windows.Forms.Button();
            this.btnAnalysis = new System.Windows.Forms.Button();
            this.designInfo = new System.Windows.Forms.Button();
            this.SingleChannel = new System.Windows.Forms.Button();
            this.DualChannel = new System.Windows.Forms.Button();
            this.btnSchematic = new System.Windows.Forms.Button();
            this.btnNewDesign = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // loopResponse
            // 
            this.loopResponse.Location = new System.Drawing.Point(12, 12);
            this.loopResponse.Name = "loopResponse";
            this.loopResponse.Size = new System.Drawing.Size(100, 23);
            this.loopResponse.TabIndex = 0;
            this.loopResponse.Text = "Loop Response";
            this.loopResponse.UseVisualStyleBackColor = true;
            this.loopResponse.Click += new System.EventHandler(this.loopResponse_Click);
            // 
            // btnEfficiency
            // 
            this.btnEfficiency.Location = new System.Drawing.Point(118, 12);
            this.btnEfficiency.Name = "btnEfficiency";
            this.btnEfficiency.Size = new System.Drawing.Size(74, 23);
            this.btnEfficiency.TabIndex = 1;
            this.btnEfficiency.Text = "Efficiency";
            this.btnEfficiency.UseVisualStyleBackColor = true;
            this.btnEfficiency.Click += new System.EventHandler(this.btnEfficiency_Click_1);
            // 
            // btnWhatIfAnalysis
            // 
            this.btnWhatIfAnalysis.Location = new System.Drawing.Point(198, 12);
            this.btnWhatIfAnalysis.Name = "btnWhatIfAnalysis";
            this.btnWhatIfAnalysis.Size = new System.Drawing.Size(95, 23);
            this.btnWhatIfAnalysis.TabIndex = 2;
            this.btnWhatIfAnalysis.Text = "What if Analysis";
            this.btnWhatIfAnalysis.UseVisualStyleBackColor = true;
            this.btnWhatIfAnalysis.Click += new System.EventHandler(this.WhatIf_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(12, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 3;
            // 
            // btnBOM
            // 
            this.btnBOM.Location = new System.Drawing.Point(299, 12);
            this.btnBOM.Name = "btnBOM";
            this.btnBOM.Size = new System.Drawing.Size(49, 23);
            this.btnBOM.TabIndex = 4;
            this.btnBOM.Text = "BOM";
            this.btnBOM.UseVisualStyleBackColor = true;
            this.btnBOM.Click += new System.EventHandler(this.btnBOM_Click);
            // 
            // btnStress
            // 
            this.btnStress.Location = new System.Drawing.Point(354, 12);
            this.btnStress.Name = "btnStress";
            this.btnStress.Size = new System.Drawing.Size(44, 23);
            this.btnStress.TabIndex = 6;
            this.btnStress.Text = "stress";
            this.btnStress.UseVisualStyleBackColor = true;
            this.btnStress.Click += new System.EventHandler(this.btnStress_Click);
            // 
            // btnAnalysis
            // 
            this.btnAnalysis.Location = new System.Drawing.Point(420, 12);
            this.btnAnalysis.Name = "btnAnalysis";
            this.btnAnalysis.Size = new System.Drawing.Size(70, 23);
            this.btnAnalysis.TabIndex = 8;
            this.btnAnalysis.Text = "Analysis";
            this.btnAnalysis.UseVisualStyleBackColor = true;
            this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // designInfo
            // 
            this.designInfo.Location = new System.Drawing.Point(496, 12);
            this.designInfo.Name = "designInfo";
            this.designInfo.Size = new System.Drawing.Size(117, 23);
            this.designInfo.TabIndex = 9;
            this.designInfo.Text = "Desgin Info";
            this.designInfo.UseVisualStyleBackColor = true;
            this.designInfo.Click += new System.EventHandler(this.designInfo_Click);
            // 
            // SingleChannel
            // 
            this.SingleChannel.Location = new System.Drawing.Point(619, 12);
            this.SingleChannel.Name = "SingleChannel";
            this.SingleChannel.Size = new System.Drawing.Size(88, 23);
            this.SingleChannel.TabIndex = 10;
            this.SingleChannel.Text = "SingleChannel";
            this.SingleChannel.UseVisualStyleBackColor = true;
            this.SingleChannel.Click += new System.EventHandler(this.SingleChannel_Click);
            // 
            // DualChannel
            // 
            this.DualChannel.Location = new System.Drawing.Point(619, 41);
            this.DualChannel.Name = "DualChannel";
            this.DualChannel.Size = new System.Drawing.Size(88, 23);
            this.DualChannel.TabIndex = 11;
            this.DualChannel.Text = "DualChannel";
            this.DualChannel.UseVisualStyleBackColor = true;
            this.DualChannel.Click += new System.EventHandler(this.DualChannel_Click);
            // 
            // btnSchematic
            // 
            this.btnSchematic.Location = new System.Drawing.Point(619, 70);
            this.btnSchematic.Name = "btnSchematic";
            this.btnSchematic.Size = new System.Drawing.Size(88, 23);
            this.btnSchematic.TabIndex = 12;
            this.btnSchematic.Text = "schematic";
            this.btnSchematic.UseVisualStyleBackColor = true;
            this.btnSchematic.Click += new System.EventHandler(this.btnSchematic_Click);
            // 
            // btnNewDesign
            // 
            this.btnNewDesign.Location = new System.Drawing.Point(619, 99);
            this.btnNewDesign.Name = "btnNewDesign";
            this.btnNewDesign.Size = new System.Drawing.Size(142, 23);
            this.btnNewDesign.TabIndex = 13;
            this.btnNewDesign.Text = "New Design Wizard";
            this.btnNewDesign.UseVisualStyleBackColor = true;
            this.btnNewDesign.Click += new System.EventHandler(this.btnNewDesign_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(619, 128);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(142, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "Schematic";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(619, 157);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(142, 23);
            this.button2.TabIndex = 15;
            this.button2.Text = "DesignMessage DesignID";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // temp
            // 
            this.ClientSize = new System.Drawing.Size(1028, 686);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnNewDesign);
            this.Controls.Add(this.btnSchematic);
            this.Controls.Add(this.DualChannel);
            this.Controls.Add(this.SingleChannel);
            this.Controls.Add(this.designInfo);
            this.Controls.Add(this.btnAnalysis);
            this.Controls.Add(this.btnStress);
            this.Controls.Add(this.btnBOM);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnWhatIfAnalysis);
            this.Controls.Add(this.btnEfficiency);
            this.Controls.Add(this.loopResponse);
            this.Name = "temp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "temp";
            this.Load += new System.EventHandler(this.temp_Load_1);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// SetEnglishOnly runs before the controls are created, in the same order as the
        /// DecimalControl and Splash constructors.
        /// </summary>
        public temp()
        {
            InputValidation.SetEnglishOnly();
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void temp_Load_1(object sender, EventArgs e)
        {
            // Gives the form a selected design before either channel button is pressed.
            // DualChannel sets the same ID.
            Program.MainWindow.UserProfile.DesignIDSelected = 25161;
        }

        private void loopResponse_Click(object sender, EventArgs e)
        {
            LoopResponseControl l = new LoopResponseControl();
            // Controls.Clear only detaches the previous view from the panel. That view is not
            // disposed here.
            panel1.Controls.Clear();
            panel1.Controls.Add(l);
            // ReDraw runs after the control is in the panel. The panel takes the control's size
            // afterwards, so any size change made by ReDraw is picked up.
            l.ReDraw();
            panel1.Width = l.Width;
            panel1.Height = l.Height;
        }

        private void btnEfficiency_Click_1(object sender, EventArgs e)
        {
            // Follows the same order as loopResponse_Click. Setting the height before the width
            // makes no difference to the result.
            EfficiencyControl l = new EfficiencyControl();
            panel1.Controls.Clear();
            panel1.Controls.Add(l);
            l.ReDraw();
            panel1.Height = l.Height;
            panel1.Width = l.Width;
        }

        private void WhatIf_Click(object sender, EventArgs e)
        {
            // The panel is emptied before the new view is built. Nothing shows until Add, so the
            // order has no visible effect.
            panel1.Controls.Clear();
            // The constructor argument is passed as it stands. This view is not redrawn or updated
            // here.
            WhatifAnalysisControl l = new WhatifAnalysisControl(0);
            panel1.Controls.Add(l);
            panel1.Height = l.Height;
            panel1.Width = l.Width;
        }

        private void btnBOM_Click(object sender, EventArgs e)
        {
            BillOfMaterialsControl l = new BillOfMaterialsControl();
            panel1.Controls.Clear();
            panel1.Controls.Add(l);
            panel1.Height = l.Height;
            panel1.Width = l.Width;
            // Unlike the stress and analysis views, Update is called only after the control is in
            // the panel and the panel is resized.
            l.Update();
        }

        private void designInfo_Click(object sender, EventArgs e)
        {
            // The view is added without a ReDraw or Update call. Refresh then repaints the whole
            // form after the swap.
            DesignInfoControl l = new DesignInfoControl();
            panel1.Controls.Clear();
            panel1.Controls.Add(l);
            panel1.Height = l.Height;
            panel1.Width = l.Width;
            this.Refresh();
        }

        private void btnStress_Click(object sender, EventArgs e)
        {
            // Update runs before the control has a parent. The same order is used in
            // btnAnalysis_Click.
            StressControl l = new StressControl();
            l.Update();
            panel1.Controls.Clear();
            panel1.Controls.Add(l);
            panel1.Height = l.Height;
            panel1.Width = l.Width;
        }

        private void btnAnalysis_Click(object sender, EventArgs e)
        {
            AnalysisControl l = new AnalysisControl();
            l.Update();
            panel1.Controls.Clear();
            panel1.Controls.Add(l);
            panel1.Height = l.Height;
            panel1.Width = l.Width;
        }

        private void SingleChannel_Click(object sender, EventArgs e)
        {
            // Only affects views opened after this click.
            Program.MainWindow.UserProfile.DesignIDSelected = 20974;
        }

        /// <summary>
        /// Sets the same design ID that temp_Load_1 sets, restoring the form's starting selection.
        /// </summary>
        private void DualChannel_Click(object sender, EventArgs e)
        {
            Program.MainWindow.UserProfile.DesignIDSelected = 25161;
        }

        private void btnSchematic_Click(object sender, EventArgs e)
        {
            SchematicControl l = new SchematicControl();
            // The design ID is read from the profile at the moment of the click. Pressing
            // SingleChannel or DualChannel afterwards does not change a schematic that is already
            // shown.
            l.SelectedDesignID = Program.MainWindow.UserProfile.DesignIDSelected;
            panel1.Controls.Clear();
            panel1.Controls.Add(l);
            panel1.Height = l.Height;
            panel1.Width = l.Width;
        }

        private void btnNewDesign_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does the same as btnSchematic_Click.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Reads the current selection, so the ID shown depends on which channel or message
            // button was pressed last.
            SchematicControl l = new SchematicControl();
            l.SelectedDesignID = Program.MainWindow.UserProfile.DesignIDSelected;
            panel1.Controls.Clear();
            panel1.Controls.Add(l);
            panel1.Height = l.Height;
            panel1.Width = l.Width;
        }

        private void button2_Click(object sender, EventArgs e)
        {
          
            // The selection changes before the messages control is built. It stays changed for
            // every view opened later from this form.
            Program.MainWindow.UserProfile.DesignIDSelected = 21685;
            // Built after the ID change, updated and then swapped into the panel, in the same
            // order as the stress and analysis views.
            DesignMessagesControl designMessagesControl = new DesignMessagesControl();
            designMessagesControl.Update();
            panel1.Controls.Clear();
            panel1.Controls.Add(designMessagesControl);
            panel1.Height = designMessagesControl.Height;
            panel1.Width = designMessagesControl.Width;


        }
    }
}
