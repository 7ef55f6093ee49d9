namespace SwitcherProDT.WebControls.Messages
{
    partial class DesignMessagesControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.RadGrid1 = new System.Windows.Forms.DataGridView();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.RadGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // RadGrid1
            // 
            this.RadGrid1.AllowUserToResizeColumns = false;
            this.RadGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.RadGrid1.BackgroundColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.RadGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RadGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RadGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.RadGrid1.ColumnHeadersVisible = false;
            this.RadGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Image});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.RadGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.RadGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadGrid1.Location = new System.Drawing.Point(0, 0);
            this.RadGrid1.Margin = new System.Windows.Forms.Padding(0);
            this.RadGrid1.Name = "RadGrid1";
            this.RadGrid1.ReadOnly = true;
            this.RadGrid1.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.RadGrid1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.RadGrid1.Size = new System.Drawing.Size(591, 216);
            this.RadGrid1.TabIndex = 0;
            this.RadGrid1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.RadGrid1_DataBindingComplete);
            // 
            // Image
            // 
            this.Image.HeaderText = "Image";
            this.Image.Name = "Image";
            this.Image.ReadOnly = true;
            this.Image.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Image.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // DesignMessagesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.RadGrid1);
            this.Name = "DesignMessagesControl";
            this.Size = new System.Drawing.Size(591, 216);
            this.Load += new System.EventHandler(this.DesignMessagesControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RadGrid1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView RadGrid1;
        private System.Windows.Forms.DataGridViewImageColumn Image;
    }
}
