/*
 * A WinForms user control that shows the selected design's name, the part number of its first
 * element, its input voltage range, its first output's voltage and current, and either a second
 * output or a phase count. Update reads the selected design ID from the main window's user
 * profile. It then takes the input rows from the HttpRuntime cache (or loads and caches them), the
 * element rows from the cache or the adapter, and the name straight from the database, and sets
 * label text and visibility. The edit button opens a modal design options dialog. IsReadOnly sets
 * the button's visibility, and Update may hide it again.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Globalization;
using EVTARIX.SwitcherPro.DataSets;
using DesignInputDataSetTableAdapters = EVTARIX.SwitcherPro.DataSets.DesignInputDataSetTableAdapters;
using DesignElementDataSetTableAdapters = EVTARIX.SwitcherPro.DataSets.DesignElementDataSetTableAdapters;
using DesignDataSetTableAdapters = EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.InputBar
{
    /// <summary>
    /// Displays the key input parameters for a design.
    /// </summary>
    public class InputBar : UserControl
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Labels ending in Desc are bold captions whose text is set only in InitializeComponent;
        /// Update changes just the visibility of Vout2Desc, Iout2Desc and PhaseDesc.
        /// </summary>
        private Label VinMinDesc;
        /// <summary>
        /// VoutLabel2 and IoutLabel2 show row 1 of the design inputs and are visible only when the
        /// design declares more than one output.
        /// </summary>
        public Label VoutLabel2;
        public Label IoutLabel2;
        private Label VoutDesc;
        private Label VinMaxDesc;
        private Label IoutDesc;
        private Label Iout2Desc;
        private Label Vout2Desc;
        /// <summary>
        /// PhaseLabel keeps its designer text "2", because Update only toggles its visibility and
        /// never writes its text.
        /// </summary>
        public Label PhaseLabel;
        public Label IoutLabel;
        public Label VinMaxLabel;
        public Label VoutLabel;
        public Label VinMinLabel;
        public Label PartNumberLabel;
        private Label PartDesc;
        public Label designNameLbl;
        private Label designNameDesc;
        /// <summary>
        /// Backing field written only by the IsReadOnly setter.
        /// </summary>
        private bool _IsReadOnly = false;
        private GroupBox groupBox1;
        private PictureBox pictureBoxEditButton;
        private ToolTip toolTip1;
        private Panel panel1;
        /// <summary>
        /// flowLayoutPanel1 lays out the Phases, Vout2 and Iout2 pairs left to right; a
        /// FlowLayoutPanel skips hidden controls, so the visible pair moves to the start.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private Label PhaseDesc;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call, so managed components are
            // released only then.
            if (disposing)
            {
                if (components != null)
                {
                    // components owns toolTip1, so disposing it releases the tooltip as well.
                    components.Dispose();
                }
            }

            // The base Control.Dispose also disposes the child controls added in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputBar));
            this.VinMinDesc = new System.Windows.Forms.Label();
            this.VoutDesc = new System.Windows.Forms.Label();
            this.VinMaxDesc = new System.Windows.Forms.Label();
            this.IoutDesc = new System.Windows.Forms.Label();
            this.Iout2Desc = new System.Windows.Forms.Label();
            this.Vout2Desc = new System.Windows.Forms.Label();
            this.VoutLabel2 = new System.Windows.Forms.Label();
            this.IoutLabel2 = new System.Windows.Forms.Label();
            this.IoutLabel = new System.Windows.Forms.Label();
            this.VinMaxLabel = new System.Windows.Forms.Label();
            this.VoutLabel = new System.Windows.Forms.Label();
            this.VinMinLabel = new System.Windows.Forms.Label();
            this.PartNumberLabel = new System.Windows.Forms.Label();
            this.PartDesc = new System.Windows.Forms.Label();
            this.designNameLbl = new System.Windows.Forms.Label();
            this.designNameDesc = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.PhaseDesc = new System.Windows.Forms.Label();
            this.PhaseLabel = new System.Windows.Forms.Label();
            this.pictureBoxEditButton = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEditButton)).BeginInit();
            this.SuspendLayout();
            // 
            // VinMinDesc
            // 
            this.VinMinDesc.AutoSize = true;
            this.VinMinDesc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VinMinDesc.Location = new System.Drawing.Point(19, 20);
            this.VinMinDesc.Name = "VinMinDesc";
            this.VinMinDesc.Size = new System.Drawing.Size(52, 14);
            this.VinMinDesc.TabIndex = 0;
            this.VinMinDesc.Text = "VinMin:";
            // 
            // VoutDesc
            // 
            this.VoutDesc.AutoSize = true;
            this.VoutDesc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VoutDesc.Location = new System.Drawing.Point(246, 20);
            this.VoutDesc.Name = "VoutDesc";
            this.VoutDesc.Size = new System.Drawing.Size(41, 14);
            this.VoutDesc.TabIndex = 1;
            this.VoutDesc.Text = "Vout:";
            // 
            // VinMaxDesc
            // 
            this.VinMaxDesc.AutoSize = true;
            this.VinMaxDesc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VinMaxDesc.Location = new System.Drawing.Point(129, 20);
            this.VinMaxDesc.Name = "VinMaxDesc";
            this.VinMaxDesc.Size = new System.Drawing.Size(55, 14);
            this.VinMaxDesc.TabIndex = 2;
            this.VinMaxDesc.Text = "VinMax:";
            // 
            // IoutDesc
            // 
            this.IoutDesc.AutoSize = true;
            this.IoutDesc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IoutDesc.Location = new System.Drawing.Point(341, 20);
            this.IoutDesc.Name = "IoutDesc";
            this.IoutDesc.Size = new System.Drawing.Size(38, 14);
            this.IoutDesc.TabIndex = 3;
            this.IoutDesc.Text = "Iout:";
            // 
            // Iout2Desc
            // 
            this.Iout2Desc.AutoSize = true;
            this.Iout2Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Iout2Desc.Location = new System.Drawing.Point(188, 0);
            this.Iout2Desc.Name = "Iout2Desc";
            this.Iout2Desc.Size = new System.Drawing.Size(46, 14);
            this.Iout2Desc.TabIndex = 4;
            this.Iout2Desc.Text = "Iout2:";
            // 
            // Vout2Desc
            // 
            this.Vout2Desc.AutoSize = true;
            this.Vout2Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vout2Desc.Location = new System.Drawing.Point(82, 0);
            this.Vout2Desc.Name = "Vout2Desc";
            this.Vout2Desc.Size = new System.Drawing.Size(49, 14);
            this.Vout2Desc.TabIndex = 5;
            this.Vout2Desc.Text = "Vout2:";
            // 
            // VoutLabel2
            // 
            this.VoutLabel2.AutoSize = true;
            this.VoutLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VoutLabel2.Location = new System.Drawing.Point(137, 0);
            this.VoutLabel2.Name = "VoutLabel2";
            this.VoutLabel2.Size = new System.Drawing.Size(45, 14);
            this.VoutLabel2.TabIndex = 11;
            this.VoutLabel2.Text = "Vout2:";
            // 
            // IoutLabel2
            // 
            this.IoutLabel2.AutoSize = true;
            this.IoutLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IoutLabel2.Location = new System.Drawing.Point(240, 0);
            this.IoutLabel2.Name = "IoutLabel2";
            this.IoutLabel2.Size = new System.Drawing.Size(41, 14);
            this.IoutLabel2.TabIndex = 10;
            this.IoutLabel2.Text = "Iout2:";
            // 
            // IoutLabel
            // 
            this.IoutLabel.AutoSize = true;
            this.IoutLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IoutLabel.Location = new System.Drawing.Point(381, 20);
            this.IoutLabel.Name = "IoutLabel";
            this.IoutLabel.Size = new System.Drawing.Size(34, 14);
            this.IoutLabel.TabIndex = 9;
            this.IoutLabel.Text = "Iout:";
            // 
            // VinMaxLabel
            // 
            this.VinMaxLabel.AutoSize = true;
            this.VinMaxLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VinMaxLabel.Location = new System.Drawing.Point(184, 20);
            this.VinMaxLabel.Name = "VinMaxLabel";
            this.VinMaxLabel.Size = new System.Drawing.Size(49, 14);
            this.VinMaxLabel.TabIndex = 8;
            this.VinMaxLabel.Text = "VinMax:";
            // 
            // VoutLabel
            // 
            this.VoutLabel.AutoSize = true;
            this.VoutLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VoutLabel.Location = new System.Drawing.Point(290, 20);
            this.VoutLabel.Name = "VoutLabel";
            this.VoutLabel.Size = new System.Drawing.Size(38, 14);
            this.VoutLabel.TabIndex = 7;
            this.VoutLabel.Text = "Vout:";
            // 
            // VinMinLabel
            // 
            this.VinMinLabel.AutoSize = true;
            this.VinMinLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VinMinLabel.Location = new System.Drawing.Point(71, 20);
            this.VinMinLabel.Name = "VinMinLabel";
            this.VinMinLabel.Size = new System.Drawing.Size(46, 14);
            this.VinMinLabel.TabIndex = 6;
            this.VinMinLabel.Text = "VinMin:";
            // 
            // PartNumberLabel
            // 
            this.PartNumberLabel.AutoSize = true;
            this.PartNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PartNumberLabel.Location = new System.Drawing.Point(388, 1);
            this.PartNumberLabel.Name = "PartNumberLabel";
            this.PartNumberLabel.Size = new System.Drawing.Size(76, 14);
            this.PartNumberLabel.TabIndex = 13;
            this.PartNumberLabel.Text = "part Number";
            // 
            // PartDesc
            // 
            this.PartDesc.AutoSize = true;
            this.PartDesc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PartDesc.Location = new System.Drawing.Point(344, 1);
            this.PartDesc.Name = "PartDesc";
            this.PartDesc.Size = new System.Drawing.Size(37, 14);
            this.PartDesc.TabIndex = 12;
            this.PartDesc.Text = "Part:";
            // 
            // designNameLbl
            // 
            this.designNameLbl.AutoSize = true;
            this.designNameLbl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.designNameLbl.Location = new System.Drawing.Point(61, 1);
            this.designNameLbl.Name = "designNameLbl";
            this.designNameLbl.Size = new System.Drawing.Size(46, 14);
            this.designNameLbl.TabIndex = 15;
            this.designNameLbl.Text = "VinMin:";
            // 
            // designNameDesc
            // 
            this.designNameDesc.AutoSize = true;
            this.designNameDesc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.designNameDesc.Location = new System.Drawing.Point(17, 1);
            this.designNameDesc.Name = "designNameDesc";
            this.designNameDesc.Size = new System.Drawing.Size(44, 14);
            this.designNameDesc.TabIndex = 14;
            this.designNameDesc.Text = "Name:";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.pictureBoxEditButton);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(845, 46);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.designNameDesc);
            this.panel1.Controls.Add(this.VinMaxLabel);
            this.panel1.Controls.Add(this.PartDesc);
            this.panel1.Controls.Add(this.VoutLabel);
            this.panel1.Controls.Add(this.IoutLabel);
            this.panel1.Controls.Add(this.VinMinDesc);
            this.panel1.Controls.Add(this.VinMinLabel);
            this.panel1.Controls.Add(this.designNameLbl);
            this.panel1.Controls.Add(this.VoutDesc);
            this.panel1.Controls.Add(this.VinMaxDesc);
            this.panel1.Controls.Add(this.PartNumberLabel);
            this.panel1.Controls.Add(this.IoutDesc);
            this.panel1.Location = new System.Drawing.Point(108, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(730, 36);
            this.panel1.TabIndex = 17;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.PhaseDesc);
            this.flowLayoutPanel1.Controls.Add(this.PhaseLabel);
            this.flowLayoutPanel1.Controls.Add(this.Vout2Desc);
            this.flowLayoutPanel1.Controls.Add(this.VoutLabel2);
            this.flowLayoutPanel1.Controls.Add(this.Iout2Desc);
            this.flowLayoutPanel1.Controls.Add(this.IoutLabel2);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(431, 18);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(296, 16);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // PhaseDesc
            // 
            this.PhaseDesc.AutoSize = true;
            this.PhaseDesc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PhaseDesc.Location = new System.Drawing.Point(3, 0);
            this.PhaseDesc.Name = "PhaseDesc";
            this.PhaseDesc.Size = new System.Drawing.Size(53, 14);
            this.PhaseDesc.TabIndex = 16;
            this.PhaseDesc.Text = "Phases:";
            // 
            // PhaseLabel
            // 
            this.PhaseLabel.AutoSize = true;
            this.PhaseLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PhaseLabel.Location = new System.Drawing.Point(62, 0);
            this.PhaseLabel.Name = "PhaseLabel";
            this.PhaseLabel.Size = new System.Drawing.Size(14, 14);
            this.PhaseLabel.TabIndex = 17;
            this.PhaseLabel.Text = "2";
            // 
            // pictureBoxEditButton
            // 
            this.pictureBoxEditButton.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEditButton.Image")));
            this.pictureBoxEditButton.Location = new System.Drawing.Point(3, 11);
            this.pictureBoxEditButton.Name = "pictureBoxEditButton";
            this.pictureBoxEditButton.Size = new System.Drawing.Size(101, 29);
            this.pictureBoxEditButton.TabIndex = 16;
            this.pictureBoxEditButton.TabStop = false;
            this.pictureBoxEditButton.MouseLeave += new System.EventHandler(this.pictureBoxEditButton_MouseLeave);
            this.pictureBoxEditButton.Click += new System.EventHandler(this.pictureBoxEditButton_Click);
            this.pictureBoxEditButton.MouseEnter += new System.EventHandler(this.pictureBoxEditButton_MouseEnter);
            // 
            // InputBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox1);
            this.Name = "InputBar";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Size = new System.Drawing.Size(855, 46);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEditButton)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Gets or sets wether the design inputs can be edited or not.
        /// </summary>
        /// <value>True if the control should be read-only; otherwise false. The default is false.</value>
        public bool IsReadOnly
        {
            get
            {
                return _IsReadOnly;
            }
            set
            {
                _IsReadOnly = value;
                // Update can also hide this button, so setting false does not guarantee it is
                // visible after the next Update.
                pictureBoxEditButton.Visible = !_IsReadOnly;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public InputBar()
        {
            //
            //  All the gui events are based on England locale (0x44,0x2C) so force the inputs to English as
            // well so u can't get french textbox data.
            //
            Desktop.Global.InputValidation.SetEnglishOnly();
            //Display the UI
            this.InitializeComponent();
            // toolTip1 only exists after InitializeComponent, so this must come after it.
            this.toolTip1.SetToolTip(this.pictureBoxEditButton, "Edit Design Inputs");
        }

        /// <summary>
        /// Updates the inputs bar control based on the selected design. 
        /// </summary>
        public void Update()
        {
            // With no design selected (ID below 1) the labels keep whatever they showed before.
            if (Program.MainWindow.UserProfile.DesignIDSelected < 1)
            {
                return;
            }

            DataSets.DesignInputDataSet.DesignInputsDataTable designInputsDataTable;
            // The key is "DesignInput" followed by the design ID, e.g. "DesignInput42" for design
            // 42.
            if (HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
            {
                // The cache is process-wide and keyed by design ID, so every InputBar showing the
                // same design shares this table.
                designInputsDataTable = (DesignInputDataSet.DesignInputsDataTable)HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected];
            }
            else
            {
                // A new adapter is created on every cache miss.
                DesignInputDataSetTableAdapters.DesignInputsTableAdapter designInputsTableAdapter = new DesignInputDataSetTableAdapters.DesignInputsTableAdapter();
                designInputsDataTable = designInputsTableAdapter.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                // This is a sliding expiration: the entry stays while it is read at least once
                // every 20 minutes.
                HttpRuntime.Cache.Insert("DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected.ToString(), designInputsDataTable, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
            }
            // Row 0 is the first output, and an empty table throws here. The invariant culture
            // keeps a dot as the decimal separator, e.g. "3.3" rather than "3,3".
            VoutLabel.Text = designInputsDataTable[0].Vout.ToString(CultureInfo.InvariantCulture);
            // Maximum output current, output voltage and the input range all come from the same
            // first row.
            IoutLabel.Text = designInputsDataTable[0].IoutMax.ToString(CultureInfo.InvariantCulture);
            VinMinLabel.Text = designInputsDataTable[0].VinMin.ToString(CultureInfo.InvariantCulture);
            VinMaxLabel.Text = designInputsDataTable[0].VinMax.ToString(CultureInfo.InvariantCulture);

            // This null test runs before NumberOfOutputs is read, because reading a DBNull column
            // through a typed row throws.
            bool valueIsNull = designInputsDataTable[0].IsNumberOfOutputsNull();
            // A null output count is treated as a single output. Row 1 is read only when more than
            // one output is declared, and the phase count is then hidden.
            if (!valueIsNull && designInputsDataTable[0].NumberOfOutputs > 1)
            {
                // Row 1 must exist whenever NumberOfOutputs is above 1.
                VoutLabel2.Text = designInputsDataTable[1].Vout.ToString(CultureInfo.InvariantCulture);
                IoutLabel2.Text = designInputsDataTable[1].IoutMax.ToString(CultureInfo.InvariantCulture);

                Vout2Desc.Visible = true;
                VoutLabel2.Visible = true;
                Iout2Desc.Visible = true;
                IoutLabel2.Visible = true;
                PhaseDesc.Visible = false;
                PhaseLabel.Visible = false;
            }
            else
            {
                Vout2Desc.Visible = false;
                VoutLabel2.Visible = false;
                Iout2Desc.Visible = false;
                IoutLabel2.Visible = false;
                // Phases are shown only for a single-output design with more than one phase.
                if (designInputsDataTable[0].NumberOfPhases > 1 && (valueIsNull || designInputsDataTable[0].NumberOfOutputs == 1))
                {
                    // For example, NumberOfOutputs null with NumberOfPhases 2 shows the phases,
                    // while NumberOfOutputs 1 with NumberOfPhases 1 hides them.
                    PhaseDesc.Visible = true;
                    PhaseLabel.Visible = true;
                }
                else
                {
                    PhaseDesc.Visible = false;
                    PhaseLabel.Visible = false;
                }
            }

            // Starting from null lets a cache hit and a miss share the single null check below.
            DataSets.Core.DesignElementDataSet.DesignElementsDataTable designElementsDataTable = null;
            // The adapter is built before the cache check, so it is created even when the cached
            // table is used.
            DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter designElementsTableAdapter = new DesignElementDataSetTableAdapters.DesignElementsTableAdapter();
            // For design 42 the key is "Design_42_ElementTable", which differs in form from the
            // "DesignInput" key above.
            string cacheKey = "Design_" + Program.MainWindow.UserProfile.DesignIDSelected.ToString(CultureInfo.InvariantCulture) + "_ElementTable";
            // This table uses its own cache key, and a miss reads straight from the adapter.
            if (HttpRuntime.Cache[cacheKey] != null)
            {
                designElementsDataTable = (DataSets.Core.DesignElementDataSet.DesignElementsDataTable)HttpRuntime.Cache[cacheKey];
            }

            if (designElementsDataTable == null)
            {
                designElementsDataTable = designElementsTableAdapter.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
            }

            // The element at position 0 supplies the part number; if there is none, indexing the
            // result throws.
            DataRow[] rows = designElementsDataTable.Select("ElementPosition = 0");
            // Select returns every matching row in an array; only the first match supplies the
            // part number.
            PartNumberLabel.Text = rows[0]["ElementPartNumber"].ToString();
            
            DataSets.DesignDataSetTableAdapters.DesignsTableAdapter designsTableAdapter = new DesignDataSetTableAdapters.DesignsTableAdapter();
            // A fresh table is filled on each call, so a name changed elsewhere shows on the next
            // Update.
            DataSets.Core.DesignDataSet.DesignsDataTable designDataTable = new DataSets.Core.DesignDataSet.DesignsDataTable();
            // The design name is always read fresh from the database rather than from the cache.
            designsTableAdapter.FillByID(designDataTable, Program.MainWindow.UserProfile.DesignIDSelected);
            // Rows[0] requires FillByID to have found the selected design.
            designNameLbl.Text = designDataTable.Rows[0]["Name"].ToString();

            BusinessLayer.Engine.DesignEngine designEngine = new BusinessLayer.Engine.DesignEngine();
            // One DesignEngine instance serves both status checks below.
            bool isDesignEVM = designEngine.isDesignEVM(Program.MainWindow.UserProfile.DesignIDSelected);
            // These checks only hide the edit button; showing it again for another design is left
            // to IsReadOnly.
            if (isDesignEVM)
            {
                this.pictureBoxEditButton.Visible = false;
            }

            // This check runs whether or not the design is an EVM; either check being true hides
            // the button.
            bool IsControllerNotRecommened = designEngine.GetControllerNotRecommendedForNewDesignStatusByID(Program.MainWindow.UserProfile.DesignIDSelected);
            if (IsControllerNotRecommened)
            {
                this.pictureBoxEditButton.Visible = false;
            }

            // Refresh redraws the control and its children at once, so the new values appear
            // before BringToFront reorders the labels.
            this.Refresh();
            // The design name label auto-sizes and can grow under "Part:", so this keeps the
            // caption drawn on top.
            this.PartDesc.BringToFront();            
        }

        #region Event Listeners

        /// <summary>
        /// Opens the DesignInputsFormulation form when EditButton
        /// is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxEditButton_Click(object sender, EventArgs e)
        {
            // Cursor is the InputBar's own property, so the wait cursor covers the whole bar, not
            // just the button.
            Cursor = Cursors.WaitCursor;
            // A new dialog is constructed on each click.
            WebControls.DesignOptions.DesignOptionForm designOptions = new WebControls.DesignOptions.DesignOptionForm();
            // This call is modal, so the wait cursor stays until the dialog closes.
            designOptions.ShowDialog();

            // The reset happens only if the cursor is still the wait cursor, so a cursor changed
            // while the dialog was open is kept.
            if (Cursor == Cursors.WaitCursor)
            {
                Cursor = Cursors.Default;
            }
        }

        private void pictureBoxEditButton_MouseEnter(object sender, EventArgs e)
        {
            // Setting the hand cursor on the whole InputBar while the pointer is over the button
            // marks it as clickable; MouseLeave puts the default back.
            Cursor = Cursors.Hand;
        }

        private void pictureBoxEditButton_MouseLeave(object sender, EventArgs e)
        {
            // This resets to the default cursor even if a different cursor was set before the
            // pointer entered.
            Cursor = Cursors.Default;
        }

        #endregion
    }
}
