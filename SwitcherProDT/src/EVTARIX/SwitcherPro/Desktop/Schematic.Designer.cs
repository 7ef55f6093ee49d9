namespace EVTARIX.SwitcherPro.Desktop
{
    partial class Schematic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.schematicControl1 = new EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics.SchematicControl();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.analysis1 = new EVTARIX.SwitcherPro.Desktop.WebControls.Analysis();
            this.SuspendLayout();
            this.schematicControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.schematicControl1.Location = new System.Drawing.Point(12, 65);
            this.schematicControl1.Name = "schematicControl1";
            this.schematicControl1.SelectedDesignID = 0;
            this.schematicControl1.Size = new System.Drawing.Size(854, 405);
            this.schematicControl1.TabIndex = 8;
            this.button1.Location = new System.Drawing.Point(118, 21);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.textBox1.Location = new System.Drawing.Point(12, 21);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 6;
            this.analysis1.Location = new System.Drawing.Point(12, 121);
            this.analysis1.Name = "analysis1";
            this.analysis1.SelectedDesignID = 0;
            this.analysis1.Size = new System.Drawing.Size(881, 390);
            this.analysis1.TabIndex = 9;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 675);
            this.Controls.Add(this.analysis1);
            this.Controls.Add(this.schematicControl1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Name = "TempSchematic";
            this.Text = "TempSchematic";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics.SchematicControl schematicControl1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private WebControls.Analysis analysis1;
    }
}
