using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.Desktop.Global;
using EVTARIX.SwitcherPro.Desktop.Utilities;
namespace EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency
{
	public class EfficiencyControl : System.Windows.Forms.UserControl
	{
		private System.EventHandler chkShowPointLabelsCheckedChanged;
		private System.EventHandler chkEfficiencyForVinMinCheckedChanged;
		private System.EventHandler chkEfficiencyForVinMaxCheckedChanged;
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			Telerik.Charting.Styles.Corners corners1 = new Telerik.Charting.Styles.Corners();
			Telerik.Charting.Styles.ChartMargins chartMargins1 = new Telerik.Charting.Styles.ChartMargins();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EfficiencyControl));
			Telerik.Charting.ChartAxisItem chartAxisItem1 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem2 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem3 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem4 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem5 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem6 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem7 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem8 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem9 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem10 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem11 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem12 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem13 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem14 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem15 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem16 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem17 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem18 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartAxisItem chartAxisItem19 = new Telerik.Charting.ChartAxisItem();
			Telerik.Charting.ChartSeries chartSeries1 = new Telerik.Charting.ChartSeries();
			Telerik.Charting.ChartSeries chartSeries2 = new Telerik.Charting.ChartSeries();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.RadTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
			this.TabVout1 = new Telerik.WinControls.UI.TabItem();
			this.TabVout2 = new Telerik.WinControls.UI.TabItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.chkEfficiencyForVinMax = new System.Windows.Forms.CheckBox();
			this.chkEfficiencyForVinMin = new System.Windows.Forms.CheckBox();
			this.chkShowPointLabels = new System.Windows.Forms.CheckBox();
			this.chkBoxPanel = new System.Windows.Forms.Panel();
			this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
			this.ExcelExportBtn2 = new Telerik.WinControls.UI.RadButton();
			this.panelMeasuredCheckBoxVout1 = new System.Windows.Forms.TableLayoutPanel();
			this.inputBar1 = new EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar();
			this.radChart1 = new Telerik.WinControls.UI.RadChart();
			this.lblEVMOutput1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize) this.RadTabStrip1).BeginInit();
			this.RadTabStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) this.pictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.pictureBox2).BeginInit();
			this.chkBoxPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) this.ExcelExportBtn2).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.radChart1).BeginInit();
			this.SuspendLayout();
			//
			//saveFileDialog1
			//
			this.saveFileDialog1.RestoreDirectory = true;
			//
			//RadTabStrip1
			//
			this.RadTabStrip1.BackColor = System.Drawing.Color.Transparent;
			this.RadTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {this.TabVout1, this.TabVout2});
			this.RadTabStrip1.Location = new System.Drawing.Point(29, 50);
			this.RadTabStrip1.Name = "RadTabStrip1";
			this.RadTabStrip1.ScrollOffsetStep = 5;
			this.RadTabStrip1.Size = new System.Drawing.Size(728, 21);
			this.RadTabStrip1.TabIndex = 16;
			this.RadTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.LeftBottomRightTop;
			this.RadTabStrip1.Text = "radTabStrip1";
			this.RadTabStrip1.ThemeName = "Telerik_NDW";
			this.RadTabStrip1.Visible = false;
			//
			//TabVout1
			//
			this.TabVout1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			this.TabVout1.CanFocus = true;
			this.TabVout1.Class = "TabItem";
			//
			//
			//
			this.TabVout1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.TabVout1.ContentPanel.CausesValidation = true;
			this.TabVout1.IsSelected = true;
			this.TabVout1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.TabVout1.Name = "TabVout1";
			this.TabVout1.StretchHorizontally = false;
			this.TabVout1.Text = "Output 1";
			this.TabVout1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.TabVout1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.TabVout1.Click += new System.EventHandler(this.TabVout1_Click);
			//
			//TabVout2
			//
			this.TabVout2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			this.TabVout2.CanFocus = true;
			this.TabVout2.Class = "TabItem";
			//
			//
			//
			this.TabVout2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.TabVout2.ContentPanel.CausesValidation = true;
			this.TabVout2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.TabVout2.Name = "TabVout2";
			this.TabVout2.StretchHorizontally = false;
			this.TabVout2.Text = "Output 2";
			this.TabVout2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.TabVout2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.TabVout2.Click += new System.EventHandler(this.TabVout2_Click);
			//
			//pictureBox1
			//
			this.pictureBox1.Image = (System.Drawing.Image) EVTARIX.SwitcherPro.Desktop.Properties.Resources.EfficiencyMin;
			this.pictureBox1.Location = new System.Drawing.Point(267, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(28, 10);
			this.pictureBox1.TabIndex = 18;
			this.pictureBox1.TabStop = false;
			//
			//pictureBox2
			//
			this.pictureBox2.Image = (System.Drawing.Image) EVTARIX.SwitcherPro.Desktop.Properties.Resources.EfficiencyMax;
			this.pictureBox2.Location = new System.Drawing.Point(40, 8);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(28, 10);
			this.pictureBox2.TabIndex = 19;
			this.pictureBox2.TabStop = false;
			//
			//chkEfficiencyForVinMax
			//
			this.chkEfficiencyForVinMax.AutoSize = true;
			this.chkEfficiencyForVinMax.BackColor = System.Drawing.Color.Transparent;
			this.chkEfficiencyForVinMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.chkEfficiencyForVinMax.Location = new System.Drawing.Point(74, 3);
			this.chkEfficiencyForVinMax.Name = "chkEfficiencyForVinMax";
			this.chkEfficiencyForVinMax.Size = new System.Drawing.Size(157, 20);
			this.chkEfficiencyForVinMax.TabIndex = 20;
			this.chkEfficiencyForVinMax.Text = "Efficiency For Vin Max";
			this.chkEfficiencyForVinMax.UseVisualStyleBackColor = false;
			//
			//chkEfficiencyForVinMin
			//
			this.chkEfficiencyForVinMin.AutoSize = true;
			this.chkEfficiencyForVinMin.BackColor = System.Drawing.Color.Transparent;
			this.chkEfficiencyForVinMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.chkEfficiencyForVinMin.Location = new System.Drawing.Point(301, 3);
			this.chkEfficiencyForVinMin.Name = "chkEfficiencyForVinMin";
			this.chkEfficiencyForVinMin.Size = new System.Drawing.Size(153, 20);
			this.chkEfficiencyForVinMin.TabIndex = 21;
			this.chkEfficiencyForVinMin.Text = "Efficiency For Vin Min";
			this.chkEfficiencyForVinMin.UseVisualStyleBackColor = false;
			//
			//chkShowPointLabels
			//
			this.chkShowPointLabels.AutoSize = true;
			this.chkShowPointLabels.BackColor = System.Drawing.Color.Transparent;
			this.chkShowPointLabels.Location = new System.Drawing.Point(492, 5);
			this.chkShowPointLabels.Name = "chkShowPointLabels";
			this.chkShowPointLabels.Size = new System.Drawing.Size(114, 17);
			this.chkShowPointLabels.TabIndex = 22;
			this.chkShowPointLabels.Text = "Show Point Labels";
			this.chkShowPointLabels.UseVisualStyleBackColor = false;
			//
			//chkBoxPanel
			//
			this.chkBoxPanel.BackColor = System.Drawing.Color.Transparent;
			this.chkBoxPanel.Controls.Add(this.pictureBox2);
			this.chkBoxPanel.Controls.Add(this.pictureBox1);
			this.chkBoxPanel.Controls.Add(this.chkShowPointLabels);
			this.chkBoxPanel.Controls.Add(this.chkEfficiencyForVinMax);
			this.chkBoxPanel.Controls.Add(this.chkEfficiencyForVinMin);
			this.chkBoxPanel.Location = new System.Drawing.Point(63, 416);
			this.chkBoxPanel.Name = "chkBoxPanel";
			this.chkBoxPanel.Size = new System.Drawing.Size(619, 24);
			this.chkBoxPanel.TabIndex = 24;
			//
			//ExcelExportBtn2
			//
			this.ExcelExportBtn2.AccessibleName = "ExcelExportBtn2";
			this.ExcelExportBtn2.Image = (System.Drawing.Image) EVTARIX.SwitcherPro.Desktop.Properties.Resources.excel;
			this.ExcelExportBtn2.Location = new System.Drawing.Point(59, 443);
			this.ExcelExportBtn2.Name = "ExcelExportBtn2";
			this.ExcelExportBtn2.Size = new System.Drawing.Size(170, 29);
			this.ExcelExportBtn2.TabIndex = 28;
			this.ExcelExportBtn2.Text = "Download to Excel";
			this.ExcelExportBtn2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.ExcelExportBtn2.ThemeName = "Telerik_NDW";
			this.ExcelExportBtn2.Click += new System.EventHandler(this.ExcelExportImageButton_Click);
			//
			//panelMeasuredCheckBoxVout1
			//
			this.panelMeasuredCheckBoxVout1.AutoSize = true;
			this.panelMeasuredCheckBoxVout1.ColumnCount = 6;
			this.panelMeasuredCheckBoxVout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.panelMeasuredCheckBoxVout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.panelMeasuredCheckBoxVout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.panelMeasuredCheckBoxVout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.panelMeasuredCheckBoxVout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.panelMeasuredCheckBoxVout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.panelMeasuredCheckBoxVout1.Location = new System.Drawing.Point(63, 439);
			this.panelMeasuredCheckBoxVout1.Name = "panelMeasuredCheckBoxVout1";
			this.panelMeasuredCheckBoxVout1.RowCount = 3;
			this.panelMeasuredCheckBoxVout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelMeasuredCheckBoxVout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelMeasuredCheckBoxVout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelMeasuredCheckBoxVout1.Size = new System.Drawing.Size(0, 0);
			this.panelMeasuredCheckBoxVout1.TabIndex = 31;
			//
			//lblEVMOutput1
			//
			this.lblEVMOutput1.AutoSize = true;
			this.lblEVMOutput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lblEVMOutput1.Location = new System.Drawing.Point(63, 418);
			this.lblEVMOutput1.Name = "lblEVMOutput1";
			this.lblEVMOutput1.Size = new System.Drawing.Size(45, 16);
			this.lblEVMOutput1.TabIndex = 29;
			this.lblEVMOutput1.Text = "label1";
			//
			//inputBar1
			//
			this.inputBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.inputBar1.BackColor = System.Drawing.Color.Transparent;
			this.inputBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.inputBar1.IsReadOnly = false;
			this.inputBar1.Location = new System.Drawing.Point(0, 0);
			this.inputBar1.Name = "inputBar1";
			this.inputBar1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.inputBar1.Size = new System.Drawing.Size(796, 47);
			this.inputBar1.TabIndex = 23;
			//
			//radChart1
			//
			//
			//
			//
			this.radChart1.ChartTitle.Appearance.Visible = false;
			this.radChart1.ChartTitle.Visible = false;
			//
			//
			//
			this.radChart1.Legend.Appearance.Visible = false;
			this.radChart1.Legend.Visible = false;
			this.radChart1.Location = new System.Drawing.Point(63, 83);
			this.radChart1.Name = "radChart1";
			corners1.BottomLeft = Telerik.Charting.Styles.CornerType.Round;
			corners1.BottomRight = Telerik.Charting.Styles.CornerType.Round;
			corners1.RoundSize = 5;
			corners1.TopLeft = Telerik.Charting.Styles.CornerType.Round;
			corners1.TopRight = Telerik.Charting.Styles.CornerType.Round;
			this.radChart1.PlotArea.Appearance.Corners = corners1;
			chartMargins1.Bottom = ((Telerik.Charting.Styles.Unit) (resources.GetObject("chartMargins1.Bottom")));
			chartMargins1.Left = ((Telerik.Charting.Styles.Unit) (resources.GetObject("chartMargins1.Left")));
			chartMargins1.Right = ((Telerik.Charting.Styles.Unit) (resources.GetObject("chartMargins1.Right")));
			chartMargins1.Top = ((Telerik.Charting.Styles.Unit) (resources.GetObject("chartMargins1.Top")));
			this.radChart1.PlotArea.Appearance.Dimensions.Margins = chartMargins1;
			this.radChart1.PlotArea.Appearance.FillStyle.FillType = Telerik.Charting.Styles.FillType.Solid;
			this.radChart1.PlotArea.Appearance.FillStyle.MainColor = System.Drawing.Color.White;
			this.radChart1.PlotArea.Appearance.FillStyle.SecondColor = System.Drawing.Color.White;
			this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Bottom;
			this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.Position.Auto = false;
			this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.Position.X = 0f;
			this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.Position.Y = 0f;
			this.radChart1.PlotArea.XAxis.Appearance.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.radChart1.PlotArea.XAxis.Appearance.MajorGridLines.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.radChart1.PlotArea.XAxis.AxisLabel.Appearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Center;
			this.radChart1.PlotArea.XAxis.AxisLabel.Appearance.Visible = true;
			this.radChart1.PlotArea.XAxis.AxisLabel.TextBlock.Appearance.TextProperties.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold);
			this.radChart1.PlotArea.XAxis.AxisLabel.TextBlock.Text = "Current (A)";
			this.radChart1.PlotArea.XAxis.AxisLabel.Visible = true;
			this.radChart1.PlotArea.XAxis.LayoutMode = Telerik.Charting.Styles.ChartAxisLayoutMode.Normal;
			this.radChart1.PlotArea.XAxis.MinValue = 1D;
			this.radChart1.PlotArea.YAxis.Appearance.MajorGridLines.Color = System.Drawing.Color.DarkGray;
			this.radChart1.PlotArea.YAxis.Appearance.MajorGridLines.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.radChart1.PlotArea.YAxis.Appearance.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.radChart1.PlotArea.YAxis.AutoScale = false;
			this.radChart1.PlotArea.YAxis.AxisLabel.Appearance.Visible = true;
			this.radChart1.PlotArea.YAxis.AxisLabel.TextBlock.Appearance.TextProperties.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.radChart1.PlotArea.YAxis.AxisLabel.TextBlock.Text = "Efficiency (%)";
			this.radChart1.PlotArea.YAxis.AxisLabel.Visible = true;
			chartAxisItem2.Value = new decimal(new int[] {10, 0, 0, 0});
			chartAxisItem3.Value = new decimal(new int[] {20, 0, 0, 0});
			chartAxisItem4.Value = new decimal(new int[] {30, 0, 0, 0});
			chartAxisItem5.Value = new decimal(new int[] {40, 0, 0, 0});
			chartAxisItem6.Value = new decimal(new int[] {50, 0, 0, 0});
			chartAxisItem7.Value = new decimal(new int[] {60, 0, 0, 0});
			chartAxisItem8.Value = new decimal(new int[] {70, 0, 0, 0});
			chartAxisItem9.Value = new decimal(new int[] {80, 0, 0, 0});
			chartAxisItem10.Value = new decimal(new int[] {90, 0, 0, 0});
			chartAxisItem11.Value = new decimal(new int[] {100, 0, 0, 0});
			this.radChart1.PlotArea.YAxis.Items.AddRange(new Telerik.Charting.ChartAxisItem[] {chartAxisItem1, chartAxisItem2, chartAxisItem3, chartAxisItem4, chartAxisItem5, chartAxisItem6, chartAxisItem7, chartAxisItem8, chartAxisItem9, chartAxisItem10, chartAxisItem11});
			this.radChart1.PlotArea.YAxis.MaxValue = 100D;
			this.radChart1.PlotArea.YAxis.Step = 10D;
			this.radChart1.PlotArea.YAxis2.AutoScale = false;
			chartAxisItem13.Value = new decimal(new int[] {1, 0, 0, 0});
			chartAxisItem14.Value = new decimal(new int[] {2, 0, 0, 0});
			chartAxisItem15.Value = new decimal(new int[] {3, 0, 0, 0});
			chartAxisItem16.Value = new decimal(new int[] {4, 0, 0, 0});
			chartAxisItem17.Value = new decimal(new int[] {5, 0, 0, 0});
			chartAxisItem18.Value = new decimal(new int[] {6, 0, 0, 0});
			chartAxisItem19.Value = new decimal(new int[] {7, 0, 0, 0});
			this.radChart1.PlotArea.YAxis2.Items.AddRange(new Telerik.Charting.ChartAxisItem[] {chartAxisItem12, chartAxisItem13, chartAxisItem14, chartAxisItem15, chartAxisItem16, chartAxisItem17, chartAxisItem18, chartAxisItem19});
			chartSeries1.Appearance.FillStyle.MainColor = System.Drawing.Color.MediumAquamarine;
			chartSeries1.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Top;
			chartSeries1.Appearance.LineSeriesAppearance.Width = 3F;
			chartSeries1.Appearance.PointMark.FillStyle.MainColor = System.Drawing.Color.Green;
			chartSeries1.Appearance.PointMark.FillStyle.SecondColor = System.Drawing.Color.Transparent;
			chartSeries1.Appearance.PointMark.Visible = true;
			chartSeries1.Appearance.Shadow.Blur = 1F;
			chartSeries1.Appearance.Shadow.Color = System.Drawing.Color.Gray;
			chartSeries1.Appearance.Shadow.Distance = 2F;
			chartSeries1.Name = "Efficiency For Vin Max";
			chartSeries1.Type = Telerik.Charting.ChartSeriesType.Line;
			chartSeries2.Appearance.FillStyle.MainColor = System.Drawing.Color.SkyBlue;
			chartSeries2.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Bottom;
			chartSeries2.Appearance.PointMark.FillStyle.MainColor = System.Drawing.Color.Blue;
			chartSeries2.Appearance.PointMark.FillStyle.SecondColor = System.Drawing.Color.Transparent;
			chartSeries2.Appearance.PointMark.Visible = true;
			chartSeries2.Appearance.Shadow.Blur = 1F;
			chartSeries2.Appearance.Shadow.Color = System.Drawing.Color.Gray;
			chartSeries2.Appearance.Shadow.Distance = 2F;
			chartSeries2.Name = "Efficiency For Vin Min";
			chartSeries2.Type = Telerik.Charting.ChartSeriesType.Line;
			this.radChart1.Series.AddRange(new Telerik.Charting.ChartSeries[] {chartSeries1, chartSeries2});
			this.radChart1.Size = new System.Drawing.Size(683, 330);
			this.radChart1.TabIndex = 32;
			//
			//EfficiencyControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.radChart1);
			this.Controls.Add(this.panelMeasuredCheckBoxVout1);
			this.Controls.Add(this.lblEVMOutput1);
			this.Controls.Add(this.ExcelExportBtn2);
			this.Controls.Add(this.chkBoxPanel);
			this.Controls.Add(this.inputBar1);
			this.Controls.Add(this.RadTabStrip1);
			this.Name = "EfficiencyControl";
			this.Size = new System.Drawing.Size(796, 571);
			this.Load += new System.EventHandler(this.EfficiencyControl_Load);
			((System.ComponentModel.ISupportInitialize) this.RadTabStrip1).EndInit();
			this.RadTabStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) this.pictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize) this.pictureBox2).EndInit();
			this.chkBoxPanel.ResumeLayout(false);
			this.chkBoxPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize) this.ExcelExportBtn2).EndInit();
			((System.ComponentModel.ISupportInitialize) this.radChart1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#region Fields
		
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private Telerik.WinControls.UI.RadTabStrip RadTabStrip1;
		private Telerik.WinControls.UI.TabItem TabVout1;
		private Telerik.WinControls.UI.TabItem TabVout2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.CheckBox chkEfficiencyForVinMax;
		private System.Windows.Forms.CheckBox chkEfficiencyForVinMin;
		private System.Windows.Forms.CheckBox chkShowPointLabels;
		private EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar inputBar1;
		private System.Windows.Forms.Panel chkBoxPanel;
		private Telerik.WinControls.RadThemeManager radThemeManager1;
		private Telerik.WinControls.UI.RadButton ExcelExportBtn2;
		private System.Windows.Forms.TableLayoutPanel panelMeasuredCheckBoxVout1;
		private Telerik.WinControls.UI.RadChart radChart1;
		public System.Windows.Forms.Label lblEVMOutput1;
		#endregion
		
		private bool _IsReadOnly;
		public bool IsReadOnly {
			get {return _IsReadOnly; }
			set {
				_IsReadOnly = value;
				this.inputBar1.IsReadOnly = this._IsReadOnly;
			}
		}

		public EfficiencyControl()
		{
			InputValidation.SetEnglishOnly();
			InitializeComponent();

			this.chkEfficiencyForVinMaxCheckedChanged = new System.EventHandler(this.chkEfficiencyForVinMax_CheckedChanged);
			this.chkEfficiencyForVinMinCheckedChanged = new System.EventHandler(this.chkEfficiencyForVinMin_CheckedChanged);
			this.chkShowPointLabelsCheckedChanged = new System.EventHandler(this.chkShowPointLabels_CheckedChanged);
		}
		
		private void ExcelExportImageButton_Click(System.Object sender, System.EventArgs e)
		{
			this.saveFileDialog1.Filter = "Coma Seperated Values (*.csv)|*.csv";
			if ((this.saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK))
			{
				if (!this.saveFileDialog1.FileName.Equals(string.Empty))
				{
					System.IO.FileInfo f = new System.IO.FileInfo(this.saveFileDialog1.FileName);
					if ((f != null) && f.Extension.Equals(".csv"))
					{
						DesignEngine de = new DesignEngine();
						if (!de.IsEfficiencyCalculated(Program.MainWindow.UserProfile.DesignIDSelected))
						{
							RadChartExcelExporterOneXAxis.ExportToExcel(this.radChart1.Chart, this.saveFileDialog1.FileName, "Current-A", true);
					        return ;
						}
						RadChartExcelExporterOneXAxis.ExportToExcel(this.radChart1.Chart, this.saveFileDialog1.FileName, "Current-A", false);
						return ;
					}
					else
					{
						MessageBox.Show("Invalid file type");
					}
				}
				else
				{
					MessageBox.Show("Please enter a file name.");
				}
			}
		}

		public void InitControl()
		{
			chkEfficiencyForVinMax.Checked = Program.MainWindow.UserProfile.EfficiencyShowVinMax;
			chkEfficiencyForVinMin.Checked = Program.MainWindow.UserProfile.EfficiencyShowVinMin;
			chkShowPointLabels.Checked = true;
			
			if (this.getChannelCount() > 1) {
				RadTabStrip1.Visible = true;
			}
			else {
				RadTabStrip1.Visible = false;
			}
		}
		
		public void SetActiveTab(EfficiencyTabs tab, bool readOnly)
		{
			IsReadOnly = readOnly;
			
			if (readOnly) {
				RadTabStrip1.Height = 19;
			}
			
			TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
			TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
			
			if (tab == EfficiencyTabs.OUTPUT1) {
				RadTabStrip1.SelectedTab = TabVout1;
				if (readOnly) {
					TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
				}
			}
			else if (tab == EfficiencyTabs.OUTPUT2) {
				RadTabStrip1.SelectedTab = TabVout2;
				if (readOnly) {
					TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
				}
			}
			Invalidate();
		}
		
		private void EfficiencyControl_Load(object sender, System.EventArgs e)
		{
			InitControl();
			
			chkEfficiencyForVinMax.CheckedChanged += this.chkEfficiencyForVinMaxCheckedChanged;
			chkEfficiencyForVinMin.CheckedChanged += this.chkEfficiencyForVinMinCheckedChanged;
			chkShowPointLabels.CheckedChanged += this.chkShowPointLabelsCheckedChanged;
			
			this.loadPanelForTab();

			DesignEngine de = new DesignEngine();
			if (de.IsEfficiencyCalculated(Program.MainWindow.UserProfile.DesignIDSelected))
			{
				this.loadEfficiencyGraph(this.radChart1, this.GetSelectedChannel());
			}
		}

		private int GetSelectedChannel()
		{
			if (RadTabStrip1.Visible == false)
			{
				return 0;
			}
			if (RadTabStrip1.SelectedTab == this.TabVout2)
			{
				return 1;
			}
			return 0;
		}
		
		private EVTARIX.SwitcherPro.BusinessLayer.Engine.EfficiencyCurve _EfficiencyData;
		private EVTARIX.SwitcherPro.BusinessLayer.Engine.EfficiencyCurve EfficiencyData {
			get {return _EfficiencyData; }
			set {_EfficiencyData = value; }
		}
		
		private void loadEfficiencyGraph(Telerik.WinControls.UI.RadChart radChartObject, System.Int32 ChannelNum)
		{
			this.ClearGraphData(radChartObject);
			this.ClearCheckBoxes();
			this.panelMeasuredCheckBoxVout1.Visible = false;
			this.lblEVMOutput1.Visible = false;
			this.chkBoxPanel.Visible = true;

			EVTARIX.SwitcherPro.BusinessLayer.Engine.EfficiencyGraphData[] efficiencyPoints;
			Telerik.Charting.ChartSeries EfficiencyForVinMax = new Telerik.Charting.ChartSeries();
			EfficiencyForVinMax.Name = "Efficiency For Vin Max";
			EfficiencyForVinMax.Type = Telerik.Charting.ChartSeriesType.Line;
			EfficiencyForVinMax.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.Green;
			EfficiencyForVinMax.Appearance.Shadow.Blur = 1;
			EfficiencyForVinMax.Appearance.Shadow.Color = System.Drawing.Color.Gray;
			EfficiencyForVinMax.Appearance.FillStyle.MainColor = System.Drawing.Color.Green;
			EfficiencyForVinMax.Appearance.Shadow.Distance = 2;
			EfficiencyForVinMax.Appearance.LineSeriesAppearance.Width = 2;
			EfficiencyForVinMax.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Top;
			EfficiencyForVinMax.Appearance.PointMark.Dimensions.AutoSize = false;
			EfficiencyForVinMax.Appearance.PointMark.Dimensions.Width = 10;
			EfficiencyForVinMax.Appearance.PointMark.Dimensions.Height = 10;
			EfficiencyForVinMax.Appearance.PointMark.Figure = "Circle";
			EfficiencyForVinMax.Appearance.PointMark.FillStyle.MainColor = System.Drawing.Color.Green;
			EfficiencyForVinMax.Appearance.PointMark.Visible = true;
			
			Telerik.Charting.ChartSeries EfficiencyForVinMin = new Telerik.Charting.ChartSeries();
			EfficiencyForVinMin.Name = "Efficiency For Vin Min";
			EfficiencyForVinMin.Type = Telerik.Charting.ChartSeriesType.Line;
			EfficiencyForVinMin.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.Blue;
			EfficiencyForVinMin.Appearance.Shadow.Blur = 1;
			EfficiencyForVinMin.Appearance.Shadow.Color = System.Drawing.Color.Gray;
			EfficiencyForVinMin.Appearance.FillStyle.MainColor = System.Drawing.Color.Blue;
			EfficiencyForVinMin.Appearance.Shadow.Distance = 2;
			EfficiencyForVinMin.Appearance.LineSeriesAppearance.Width = 2;
			EfficiencyForVinMin.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Bottom;
			EfficiencyForVinMin.Appearance.PointMark.Dimensions.AutoSize = false;
			EfficiencyForVinMin.Appearance.PointMark.Dimensions.Width = 10;
			EfficiencyForVinMin.Appearance.PointMark.Dimensions.Height = 10;
			EfficiencyForVinMin.Appearance.PointMark.Figure = "Circle";
			EfficiencyForVinMin.Appearance.PointMark.FillStyle.MainColor = System.Drawing.Color.Blue;
			EfficiencyForVinMin.Appearance.PointMark.Visible = true;
			
			EfficiencyForVinMax.Appearance.LabelAppearance.LabelLocation = Telerik.Charting.Styles.StyleSeriesItemLabel.ItemLabelLocation.Inside;
			EfficiencyForVinMin.Appearance.LabelAppearance.LabelLocation = Telerik.Charting.Styles.StyleSeriesItemLabel.ItemLabelLocation.Auto;
			
			if (HttpRuntime.Cache["EfficiencyData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum] != null)
			{
				EfficiencyData = ((EfficiencyCurve)HttpRuntime.Cache["EfficiencyData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum]);
				efficiencyPoints = this.EfficiencyData.GetEfficiencyData();
			} else {
				DesignEngine de = new DesignEngine();
				this.EfficiencyData = de.GetDesignEfficiencyCurve(Program.MainWindow.UserProfile.DesignIDSelected, ChannelNum);
				efficiencyPoints = this.EfficiencyData.GetEfficiencyData();
				System.Web.HttpRuntime.Cache.Insert("EfficiencyData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum, this.EfficiencyData, null, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20));
			}
			Telerik.Charting.ChartSeriesItem seriesItem;
			for (int i = 0; i < efficiencyPoints.Length; i++) {
				bool showLabel = false;
				if (Program.MainWindow.UserProfile.EfficiencyShowPointLabels)
				{
					double mod = ((float)i / 4);
					if (mod == (Int32)(i / 4) ) {
						showLabel = true;
					} 
				}
				if (Program.MainWindow.UserProfile.EfficiencyShowVinMax) {
					seriesItem = new Telerik.Charting.ChartSeriesItem(efficiencyPoints[i].Current, efficiencyPoints[i].PercentageForVinMax);
					seriesItem.Parent = EfficiencyForVinMax;
					seriesItem.Label.Appearance.Visible = false;
					if (showLabel) {
						seriesItem.Label.TextBlock.Text = String.Format("{0:N}", efficiencyPoints[i].PercentageForVinMax);
						seriesItem.Label.Appearance.Visible = true;
					}
					else
					{	
						seriesItem.PointAppearance.FillStyle.MainColor = System.Drawing.Color.Transparent;
					}
					EfficiencyForVinMax.Items.Add(seriesItem);
				}
				if (Program.MainWindow.UserProfile.EfficiencyShowVinMin) {
					seriesItem = new Telerik.Charting.ChartSeriesItem(efficiencyPoints[i].Current, efficiencyPoints[i].PercentageForVinMin);
					seriesItem.Parent = EfficiencyForVinMin;
					seriesItem.Label.Appearance.Visible = false;
					if (showLabel) {
						seriesItem.Label.TextBlock.Text = String.Format("{0:N}", efficiencyPoints[i].PercentageForVinMin);
						seriesItem.Label.Visible = true;
					}
					else
					{	
						seriesItem.PointAppearance.FillStyle.MainColor = System.Drawing.Color.Transparent;
					}
					EfficiencyForVinMin.Items.Add(seriesItem);
				}
			}
			if (Program.MainWindow.UserProfile.EfficiencyShowVinMax == false && Program.MainWindow.UserProfile.EfficiencyShowVinMin == false) {
				//To make sure that the graph is drawn, no matter what..
				seriesItem = new Telerik.Charting.ChartSeriesItem(efficiencyPoints[0].Current, efficiencyPoints[0].PercentageForVinMax);
				seriesItem.Parent = EfficiencyForVinMax;
				seriesItem.Label.Appearance.Visible = false;
				seriesItem.PointAppearance.FillStyle.MainColor = System.Drawing.Color.Transparent;
				EfficiencyForVinMax.Items.Add(seriesItem);
			}
					
			radChartObject.Series.Add(EfficiencyForVinMax);
			radChartObject.Series.Add(EfficiencyForVinMin);
			
			radChartObject.PlotArea.XAxis.MinValue = this.EfficiencyData.MinCurrentOnAxis;
			radChartObject.PlotArea.XAxis.MaxValue = this.EfficiencyData.MaxCurrentOnAxis;
			radChartObject.PlotArea.XAxis.Step = this.EfficiencyData.CurrentMajorMarkInterval;
			
			double minY = -1;
			double tempMin;
			
			if (Program.MainWindow.UserProfile.EfficiencyShowVinMax) {
				tempMin = radChartObject.Series[0].Items[0].YValue < radChartObject.Series[0].Items[efficiencyPoints.Length - 1].YValue ? radChartObject.Series[0].Items[0].YValue: radChartObject.Series[0].Items[efficiencyPoints.Length - 1].YValue;
			
				minY = tempMin;
			}
			
			if (Program.MainWindow.UserProfile.EfficiencyShowVinMin) {
				tempMin = radChartObject.Series[1].Items[0].YValue < radChartObject.Series[1].Items[efficiencyPoints.Length - 1].YValue ? radChartObject.Series[1].Items[0].YValue: radChartObject.Series[1].Items[efficiencyPoints.Length - 1].YValue;
				if (minY > tempMin || minY == -1) {
					minY = tempMin; 
				}
			}
			
			double modMinY = minY / 10;
			if (modMinY >= Math.Round(modMinY)) {
				radChartObject.PlotArea.YAxis.MinValue = Math.Round(modMinY) * 10;
			} else if (modMinY < Math.Round(modMinY)) {
				radChartObject.PlotArea.YAxis.MinValue = Math.Round(modMinY) * 10 - 5;
			}
		}
		
		private void loadEfficiencyGraphMeasured(Telerik.WinControls.UI.RadChart radChartObject, System.Int32 ChannelNum)
		{
			MelviDor.PartsLibrary.Elements.BoardMeasurementsDataSet dsMeasuredData;
			
			if (HttpRuntime.Cache["EfficiencyMeasuredData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum] != null)
			{
				dsMeasuredData = ((MelviDor.PartsLibrary.Elements.BoardMeasurementsDataSet)HttpRuntime.Cache["EfficiencyMeasuredData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum]);
			} else {
				DesignEngine de = new DesignEngine();
				
				dsMeasuredData = de.GetMeasuredEfficiencyCurve(Program.MainWindow.UserProfile.DesignIDSelected, ChannelNum);
				System.Web.HttpRuntime.Cache.Insert("EfficiencyMeasuredData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum, dsMeasuredData, null, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20));
			}
			
			this.CreateChartColorList();
			this.ClearGraphData(radChartObject);
			this.ClearCheckBoxes();
			this.chkBoxPanel.Visible = false;
			this.lblEVMOutput1.Visible = true;
			this.panelMeasuredCheckBoxVout1.Visible = true;
			
			if (dsMeasuredData != null) {
				for (Int32 i = 0; i < dsMeasuredData.BoardSpecifications.Rows.Count; i++) {
					MelviDor.PartsLibrary.Elements.BoardMeasurementsDataSet.BoardSpecificationsRow boardSpecification = dsMeasuredData.BoardSpecifications[i];
					String title = "Channel: " + ChannelNum + ", Vout: " + boardSpecification.VoutMax + "V, Vin: " + boardSpecification.VinMax + "V";
					
					String selectExpression = "BoardSpecID = '" + boardSpecification.BoardSpecID + "'";
					DataRow[] data = dsMeasuredData.MeasuredEfficiency.Select(selectExpression);
					
					Telerik.Charting.ChartSeries series = new Telerik.Charting.ChartSeries();
					series.Appearance.LabelAppearance.Visible = false;
					series.Name = title;
					series.Type = Telerik.Charting.ChartSeriesType.Line;
					series.Appearance.LineSeriesAppearance.Color = this.colorList[i % this.colorList.Count];
					series.Appearance.Shadow.Blur = 0;
					series.Appearance.Shadow.Color = System.Drawing.Color.Gray;
					series.Appearance.FillStyle.MainColor = this.colorList[i % this.colorList.Count];
					series.Appearance.Shadow.Distance = 0;
					series.Appearance.LineSeriesAppearance.Width = 2;
					series.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Top;
					series.Appearance.LineSeriesAppearance.Visible = false;
					
					Telerik.Charting.ChartSeriesItem[] PointsData;
					PointsData = new Telerik.Charting.ChartSeriesItem[data.Length];
					
					int j = 0;
		            
					//For each row in the DataTable plot the values.
					foreach (DataRow row in data) {
						MelviDor.PartsLibrary.Elements.BoardMeasurementsDataSet.MeasuredEfficiencyRow measuredRow = (MelviDor.PartsLibrary.Elements.BoardMeasurementsDataSet.MeasuredEfficiencyRow)row;
						Telerik.Charting.ChartSeriesItem item = new Telerik.Charting.ChartSeriesItem(Math.Log10(Convert.ToDouble(measuredRow.Iout)), Convert.ToDouble(measuredRow.Efficiency));
						PointsData[j++] = item;
					}
			    	series.AddItem(PointsData);
			    	
					radChartObject.Series.Add(series);
					this.AddItemsToCheckBoxList(ChannelNum, Convert.ToDouble(boardSpecification.VinMax), title, this.colorList[i % this.colorList.Count], boardSpecification.IsDefaultDisplay);
				}
				
				//Draw the vertical stripe lines.
				Boolean toggle = true;
				radChartObject.PlotArea.MarkedZones.Clear();
				for (Int32 powerVal = -1; powerVal >= -6; powerVal--) {
					for (Int32 j = 100; j > 1; j = j - 10) {
						
						Telerik.Charting.ChartMarkedZone zone = new Telerik.Charting.ChartMarkedZone();	
						zone.ValueStartX = powerVal;
						zone.ValueEndX = Math.Log10(j) + powerVal;
						zone.Appearance.FillStyle.MainColor = toggle ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.White;
						toggle = toggle == true ? false : true;
						
						radChartObject.PlotArea.MarkedZones.Add(zone);
					}
				}
	
				radChartObject.PlotArea.XAxis.AutoScale = false;
				radChartObject.PlotArea.XAxis.Items.Clear();
				radChartObject.PlotArea.XAxis.AddRange(-5, 1, 1);
				((Telerik.Charting.ChartAxisItem)radChartObject.PlotArea.XAxis[0]).TextBlock.Text = "0.00001";
				((Telerik.Charting.ChartAxisItem)radChartObject.PlotArea.XAxis[1]).TextBlock.Text = "0.0001";
				((Telerik.Charting.ChartAxisItem)radChartObject.PlotArea.XAxis[2]).TextBlock.Text = "0.001";
				((Telerik.Charting.ChartAxisItem)radChartObject.PlotArea.XAxis[3]).TextBlock.Text = "0.01";
				((Telerik.Charting.ChartAxisItem)radChartObject.PlotArea.XAxis[4]).TextBlock.Text = "0.1";
				((Telerik.Charting.ChartAxisItem)radChartObject.PlotArea.XAxis[5]).TextBlock.Text = "1";
				((Telerik.Charting.ChartAxisItem)radChartObject.PlotArea.XAxis[6]).TextBlock.Text = "10";
				
				radChartObject.PlotArea.YAxis.AutoScale = true;
				
				if (dsMeasuredData.BoardSpecifications.Rows.Count > 0) {
					this.SetMeasuredDataConditionLabel(ChannelNum, dsMeasuredData.BoardSpecifications[0].BoardName, (Double)dsMeasuredData.BoardSpecifications[0].VoutMax, dsMeasuredData.BoardSpecifications[0].SwitchingFrequency);
				}
				
				//Move the Download To Excel button up and down accordingly.
				this.ExcelExportBtn2.Location = new System.Drawing.Point(this.ExcelExportBtn2.Left, this.panelMeasuredCheckBoxVout1.Top + this.panelMeasuredCheckBoxVout1.Height + 5);
			}
		}

		private void CreateChartColorList()
		{
			this.colorList = new List<System.Drawing.Color>();
			this.colorList.Add(System.Drawing.Color.Red);
			this.colorList.Add(System.Drawing.Color.Blue);
			this.colorList.Add(System.Drawing.Color.Gray);
			this.colorList.Add(System.Drawing.Color.Green);
			this.colorList.Add(System.Drawing.Color.Brown);
			this.colorList.Add(System.Drawing.Color.Violet);
			this.colorList.Add(System.Drawing.Color.YellowGreen);
			this.colorList.Add(System.Drawing.Color.DarkMagenta);
			this.colorList.Add(System.Drawing.Color.Gold);
			this.colorList.Add(System.Drawing.Color.DarkTurquoise);
		}

		private void ClearGraphData(Telerik.WinControls.UI.RadChart radChartObject)
		{
			if (radChartObject.Series.Count > 0) {
				radChartObject.RemoveAllSeries();
			}
		}
		
		private System.Collections.Generic.List<System.Drawing.Color> colorList;
		private void AddItemsToCheckBoxList(int channelNum, Double Vin, String checkBoxValue, System.Drawing.Color col, Boolean isChecked)
		{
			System.Windows.Forms.CheckBox checkBox = new System.Windows.Forms.CheckBox();
			checkBox.AutoSize = true;
			checkBox.Name = checkBoxValue;
			checkBox.Text = "-- at " + Math.Round(Vin, 2) + "V";
			checkBox.ForeColor = col;
			checkBox.CheckStateChanged += this.chkBox_CheckStateChanged;
			checkBox.Checked = isChecked;
			//add measured checkbox.
			this.panelMeasuredCheckBoxVout1.Controls.Add(checkBox);
		} //end of AddItemsToCheckBoxList function

		private void ClearCheckBoxes()
		{
			this.panelMeasuredCheckBoxVout1.Controls.Clear();
		}

		//Show Measured Data Condition Labels for each output
		private void SetMeasuredDataConditionLabel(int channelNum, String boardName, Double vout, int switchingFrequency)
		{
			String freq = Formatter.ConvertToUserFriendlyValue(switchingFrequency.ToString(System.Globalization.CultureInfo.InvariantCulture), EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ElectricalUnitTypes.Hertz);
			
			String labelTextTemplate = "EVM: {0} data at Vout = {1}V, Fsw = {2} and following Vin's";

			this.lblEVMOutput1.Text = String.Format(labelTextTemplate, boardName, vout, freq);
		} //end of SetMeasuredDataConditionLabel function
	
		private void loadPanelForTab()
		{
			if (this.RadTabStrip1.SelectedTab == null)
			{
				this.RadTabStrip1.TabIndex = 0;
			}
		}

		private int getChannelCount()
		{
			DataSets.DesignInputDataSet.DesignInputsDataTable designInputsData;
			if (HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
			{
				designInputsData = (DataSets.DesignInputDataSet.DesignInputsDataTable)HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected];
			}
			else
			{
				//Load data that dont change so often into the cache.
				DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter adapterDesignInput = new DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter();
				designInputsData = adapterDesignInput.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
				HttpRuntime.Cache.Insert("DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected, designInputsData, null, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20));
			}
			return designInputsData.Rows.Count;
		}
		
		public int ChannelCount {
			get {
				return getChannelCount();
			}
		}

		public void Update(bool readOnly)
		{
			this.IsReadOnly = readOnly;
			this.inputBar1.IsReadOnly = readOnly;
			this.ReDraw();
			
			if (readOnly)
			{
				this.chkBoxPanel.Enabled = false;
				this.RadTabStrip1.Height = 19;
				this.ExcelExportBtn2.Visible = false;
			}
		}

		public void ReDraw()
		{       
			DesignEngine de = new DesignEngine();
			if (!de.IsEfficiencyCalculated(Program.MainWindow.UserProfile.DesignIDSelected))
	        {
				loadEfficiencyGraphMeasured(this.radChart1, this.GetSelectedChannel());
	        }
	        else
	        {
	            this.loadEfficiencyGraph(this.radChart1, this.GetSelectedChannel());	
	        }
           
            this.radChart1.Refresh();
            this.inputBar1.Update();
			
            if (RadTabStrip1.Visible == true) {
            	RadTabStrip1.Height = radChart1.Location.Y + radChart1.Height + 3;
            }
            this.inputBar1.Update();        
            this.radChart1.BringToFront();
		}
		
		private void chkShowPointLabels_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Program.MainWindow.UserProfile.EfficiencyShowPointLabels = this.chkShowPointLabels.Checked;
			this.ReDraw();
		}

		private void chkEfficiencyForVinMin_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Program.MainWindow.UserProfile.EfficiencyShowVinMin = this.chkEfficiencyForVinMin.Checked;
			this.ReDraw();
		}

		private void chkEfficiencyForVinMax_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Program.MainWindow.UserProfile.EfficiencyShowVinMax = this.chkEfficiencyForVinMax.Checked;
			this.ReDraw();
		}
		
		private void TabVout1_Click(System.Object sender, System.EventArgs e)
		{
    		this.ReDraw();
		}
		
		private void TabVout2_Click(System.Object sender, System.EventArgs e)
		{
			this.ReDraw();
		}
		
		private void chkBox_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (((System.Windows.Forms.CheckBox)sender).Checked)
			{
				this.radChart1.GetSeries(((System.Windows.Forms.CheckBox)sender).Name).Appearance.LineSeriesAppearance.Visible = true;
			}
			else
			{
				this.radChart1.GetSeries(((System.Windows.Forms.CheckBox)sender).Name).Appearance.LineSeriesAppearance.Visible = false;
			}
			this.radChart1.Refresh();
		}
	}
}
