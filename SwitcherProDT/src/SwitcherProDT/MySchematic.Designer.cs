namespace SwitcherProDT
{
    partial class MySchematic
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.schematicControl1 = new EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics.SchematicControl();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // schematicControl1
            // 
            this.schematicControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.schematicControl1.Location = new System.Drawing.Point(33, 118);
            this.schematicControl1.Name = "schematicControl1";
            this.schematicControl1.SelectedDesignID = 0;
            this.schematicControl1.Size = new System.Drawing.Size(854, 405);
            this.schematicControl1.TabIndex = 11;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(139, 73);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(33, 73);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 9;
            // 
            // MySchematic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.schematicControl1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Name = "MySchematic";
            this.Size = new System.Drawing.Size(920, 595);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics.SchematicControl schematicControl1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
    }
}
