using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using System.Data;
namespace SwitcherProDT.WebControls.Efficiency
{
	public class EfficiencyControl : UserControl
	{
		private System.EventHandler chkEfficiencyForVinMaxCheckedChanged;
		private System.EventHandler chkEfficiencyForVinMinCheckedChanged;
		private System.EventHandler chkShowPointLabelsCheckedChanged;
		private bool _IsReadOnly = false;

		public bool IsReadOnly
		{
			get { return _IsReadOnly; }
			set
			{
				_IsReadOnly = value;
				inputBar1.IsReadOnly = _IsReadOnly;
			}
		}

		public EfficiencyControl()
		{
			SwitcherPro.Global.InputValidation.SetEnglishOnly();
			InitializeComponent();
			
			chkEfficiencyForVinMaxCheckedChanged = new EventHandler(chkEfficiencyForVinMax_CheckedChanged);
			chkEfficiencyForVinMinCheckedChanged = new EventHandler(chkEfficiencyForVinMin_CheckedChanged);
			chkShowPointLabelsCheckedChanged = new EventHandler(chkShowPointLabels_CheckedChanged);
		}

		private void ExcelExportImageButton_Click(object sender, EventArgs e)
		{
			this.saveFileDialog1.Filter = "Coma Seperated Values (*.csv)|*.csv";
			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if(this.saveFileDialog1.FileName.Equals(string.Empty))
				{
					MessageBox.Show("Please enter a file name.");
				}
				else
				{
					System.IO.FileInfo theSpreadSheetFile = new System.IO.FileInfo(this.saveFileDialog1.FileName);

					if(theSpreadSheetFile.Extension.Equals(".csv"))
					{
						SwitcherPro.BusinessLayer.Design.DesignEngine theDesignEngine = new SwitcherPro.BusinessLayer.Design.DesignEngine();

						if(!theDesignEngine.IsEfficiencyCalculated(Program.MainWindow.UserProfile.DesignIDSelected))
						{
							SwitcherProDT.Utilities.RadChartExcelExporterOneXAxis.ExportToExcel(this.radChart1.Chart, this.saveFileDialog1.FileName,"Current-A",true);
						}
						else
						{
							SwitcherProDT.Utilities.RadChartExcelExporterOneXAxis.ExportToExcel(this.radChart1.Chart, this.saveFileDialog1.FileName, "Current-A",false);
						}
					}
					else
					{
						MessageBox.Show("Invalid file type");
					}
				}
			}
		}

		public void InitControl()
		{
			chkEfficiencyForVinMax.Checked = Program.MainWindow.UserProfile.EfficiencyShowVinMax;
			chkEfficiencyForVinMin.Checked = Program.MainWindow.UserProfile.EfficiencyShowVinMin;
			chkShowPointLabels.Checked = true;

			if(getChannelCount() > 1)
			{
				this.RadTabStrip1.Visible = true;
			}
			else
			{
				this.RadTabStrip1.Visible = false;
			}
		}

		public void SetActiveTab(EfficiencyTabs tab, bool readOnly)
		{
			this.IsReadOnly = readOnly;

			if(readOnly)
			{
				RadTabStrip1.Height = 19;
			}

			this.TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
			this.TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Visible;

			if(tab == SwitcherProDT.WebControls.Efficiency.EfficiencyTabs.OUTPUT1)
			{
				this.RadTabStrip1.SelectedTab = this.TabVout1;

				if(readOnly)
				{
					this.TabVout2.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
				}
			}
			else if(tab == SwitcherProDT.WebControls.Efficiency.EfficiencyTabs.OUTPUT2)
			{
				this.RadTabStrip1.SelectedTab = this.TabVout2;

				if(readOnly)
				{
					this.TabVout1.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
				}
			}

			this.Invalidate();
		}

		private void EfficiencyControl_Load(object sender, EventArgs e)
		{
			InitControl();

			chkEfficiencyForVinMax.CheckedChanged += this.chkEfficiencyForVinMaxCheckedChanged;
			chkEfficiencyForVinMin.CheckedChanged += this.chkEfficiencyForVinMinCheckedChanged;
			chkShowPointLabels.CheckedChanged += this.chkShowPointLabelsCheckedChanged;
			loadPanelForTab();

			SwitcherPro.BusinessLayer.Design.DesignEngine theDesignEngine = new SwitcherPro.BusinessLayer.Design.DesignEngine();
			if(!theDesignEngine.IsEfficiencyCalculated(Program.MainWindow.UserProfile.DesignIDSelected))
			{
				return;
			}
			else
			{
				loadEfficiencyGraph(radChart1, this.GetSelectedChannel());
			}
		}

		private int GetSelectedChannel()
		{
			if(this.RadTabStrip1.Visible == false)
			{
				return 0;
			}

			if((TabItem)this.RadTabStrip1.SelectedTab == this.TabVout2)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}


		private SwitcherPro.BusinessLayer.Design.EfficiencyCurve EfficiencyData
		{
			get 
			{ 
				return this._EfficiencyData; 
			}
			set 
			{ 
				this._EfficiencyData = value;
			}
		}

		private void loadEfficiencyGraph(RadChart radChartObject, Int32 ChannelNum)
		{
			this.ClearGraphData(radChartObject);

			this.ClearCheckBoxes();
			this.panelMeasuredCheckBoxVout1.Visible = false;
			this.lblEVMOutput1.Visible = false;
			this.chkBoxPanel.Visible = true;

			//Apperance for Vin High
			Telerik.Charting.ChartSeries theSeriesVinMax = new Telerik.Charting.ChartSeries();
			theSeriesVinMax.Name = "Efficiency For Vin Max";
			theSeriesVinMax.Type = Telerik.Charting.ChartSeriesType.Line;
			theSeriesVinMax.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.Green;
			theSeriesVinMax.Appearance.Shadow.Blur = 1.0f;
			theSeriesVinMax.Appearance.Shadow.Color = System.Drawing.Color.Gray;
			theSeriesVinMax.Appearance.FillStyle.MainColor = System.Drawing.Color.Green;
			theSeriesVinMax.Appearance.Shadow.Distance = 2;
			theSeriesVinMax.Appearance.LineSeriesAppearance.Width = 2;
			theSeriesVinMax.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.BottomRight;
			theSeriesVinMax.Appearance.PointMark.Dimensions.AutoSize = false;
			theSeriesVinMax.Appearance.PointMark.Dimensions.Width = 10F;
			theSeriesVinMax.Appearance.PointMark.Dimensions.Height = 10F;
			theSeriesVinMax.Appearance.PointMark.Figure = "Circle";
			theSeriesVinMax.Appearance.PointMark.FillStyle.MainColor = System.Drawing.Color.Green;
			theSeriesVinMax.Appearance.PointMark.Visible = true;

			//Appearance for Vin Low
			Telerik.Charting.ChartSeries theSeriesVinMin = new Telerik.Charting.ChartSeries();
			theSeriesVinMin.Name = "Efficiency For Vin Min";
			theSeriesVinMin.Type = Telerik.Charting.ChartSeriesType.Line;
			theSeriesVinMin.Appearance.LineSeriesAppearance.Color = System.Drawing.Color.Blue;
			theSeriesVinMin.Appearance.Shadow.Blur = 1.0f;
			theSeriesVinMin.Appearance.Shadow.Color = System.Drawing.Color.Gray;
			theSeriesVinMin.Appearance.FillStyle.MainColor = System.Drawing.Color.Blue;
			theSeriesVinMin.Appearance.Shadow.Distance = 2;
			theSeriesVinMin.Appearance.LineSeriesAppearance.Width = 2;
			theSeriesVinMin.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.TopLeft;
			theSeriesVinMin.Appearance.PointMark.Dimensions.AutoSize = false;
			theSeriesVinMin.Appearance.PointMark.Dimensions.Width = 10F;
			theSeriesVinMin.Appearance.PointMark.Dimensions.Height = 10F;
			theSeriesVinMin.Appearance.PointMark.Figure = "Circle";
			theSeriesVinMin.Appearance.PointMark.FillStyle.MainColor = System.Drawing.Color.Blue;
			theSeriesVinMin.Appearance.PointMark.Visible = true;

			theSeriesVinMax.Appearance.LabelAppearance.LabelLocation = Telerik.Charting.Styles.StyleSeriesItemLabel.ItemLabelLocation.Outside;
			theSeriesVinMin.Appearance.LabelAppearance.LabelLocation = Telerik.Charting.Styles.StyleSeriesItemLabel.ItemLabelLocation.Inside;

			SwitcherPro.BusinessLayer.Design.EfficiencyGraphData[] theEfficiencyData;

			////Get data from cache if it exists. Otherwise get from db and store in cache.
			if(HttpRuntime.Cache["EfficiencyData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum] != null)
			{
				EfficiencyData = (SwitcherPro.BusinessLayer.Design.EfficiencyCurve)HttpRuntime.Cache["EfficiencyData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum];
				theEfficiencyData = EfficiencyData.GetEfficiencyData();
			}
			else
			{
				SwitcherPro.BusinessLayer.Design.DesignEngine theDesignEngine = new SwitcherPro.BusinessLayer.Design.DesignEngine();
				this.EfficiencyData = theDesignEngine.GetDesignEfficiencyCurve(Program.MainWindow.UserProfile.DesignIDSelected,ChannelNum);
				theEfficiencyData = EfficiencyData.GetEfficiencyData();

				//insert into cache
				HttpRuntime.Cache.Insert("EfficiencyData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum, this.EfficiencyData, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
			}

			for (int index = 0; index < theEfficiencyData.Length; index++)
			{
				bool showPoint = false;
				
				if(Program.MainWindow.UserProfile.EfficiencyShowPointLabels)
				{
					Double x = index /4.0;
					if(x == index /4)
					{
						showPoint = true;
					}
				}

				///add new data point for VinMax
				if (Program.MainWindow.UserProfile.EfficiencyShowVinMax)
				{
					Telerik.Charting.ChartSeriesItem theSeriesItemVinMax = new Telerik.Charting.ChartSeriesItem(theEfficiencyData[index].Current, theEfficiencyData[index].PercentageForVinMax);
					theSeriesItemVinMax.Parent = theSeriesVinMax;
					theSeriesItemVinMax.Label.Appearance.Visible = false;
					if(showPoint)
					{
						theSeriesItemVinMax.Label.TextBlock.Text = string.Format("{0:N}", theEfficiencyData[index].PercentageForVinMax);
						theSeriesItemVinMax.Label.Appearance.Visible = true;
					}
					else
					{
						theSeriesItemVinMax.PointAppearance.FillStyle.MainColor = System.Drawing.Color.Transparent;
					}
					theSeriesVinMax.Items.Add(theSeriesItemVinMax);
				}

				//add new data point for VinMin
				if (Program.MainWindow.UserProfile.EfficiencyShowVinMin)
				{
					Telerik.Charting.ChartSeriesItem theSeriesItemVinMin = new Telerik.Charting.ChartSeriesItem(theEfficiencyData[index].Current, theEfficiencyData[index].PercentageForVinMin);
					theSeriesItemVinMin.Parent = theSeriesVinMin;
					theSeriesItemVinMin.Label.Appearance.Visible = false;
					if(showPoint)
					{
						theSeriesItemVinMin.Label.TextBlock.Text = string.Format("{0:N}", theEfficiencyData[index].PercentageForVinMin);
						theSeriesItemVinMin.Label.Visible = true;
					}
					else
					{
						theSeriesItemVinMin.PointAppearance.FillStyle.MainColor = System.Drawing.Color.Transparent;
					}

					theSeriesVinMin.Items.Add(theSeriesItemVinMin);
				}
			}

			//Chart should at least have one item so that the bottom orange bar is displayed.
			if(Program.MainWindow.UserProfile.EfficiencyShowVinMax == false && Program.MainWindow.UserProfile.EfficiencyShowVinMin == false)
			{
				Telerik.Charting.ChartSeriesItem theSeriesItemVinMax = new Telerik.Charting.ChartSeriesItem(theEfficiencyData[0].Current, theEfficiencyData[0].PercentageForVinMax);
				theSeriesItemVinMax.Parent = theSeriesVinMax;
				theSeriesItemVinMax.Label.Appearance.Visible = false;
				theSeriesItemVinMax.PointAppearance.FillStyle.MainColor = System.Drawing.Color.Transparent;
				theSeriesVinMax.Items.Add(theSeriesItemVinMax);
			}


			radChartObject.Series.Add(theSeriesVinMax);
			radChartObject.Series.Add(theSeriesVinMin);

			radChartObject.PlotArea.XAxis.MinValue = System.Convert.ToDouble(EfficiencyData.MinCurrentOnAxis);
			radChartObject.PlotArea.XAxis.MaxValue = System.Convert.ToDouble(EfficiencyData.MaxCurrentOnAxis);
			radChartObject.PlotArea.XAxis.Step = System.Convert.ToDouble(EfficiencyData.CurrentMajorMarkInterval);

			Double minValue;
			Double minValueOverAll = -1;

			if (Program.MainWindow.UserProfile.EfficiencyShowVinMax)
			{
				minValue = (radChartObject.Series[0].Items[0].YValue < radChartObject.Series[0].Items[theEfficiencyData.Length - 1].YValue) ? radChartObject.Series[0].Items[0].YValue : radChartObject.Series[0].Items[theEfficiencyData.Length - 1].YValue;
				minValueOverAll = minValue;
			}

			if (Program.MainWindow.UserProfile.EfficiencyShowVinMin)
			{
				minValue = (radChartObject.Series[1].Items[0].YValue < radChartObject.Series[1].Items[theEfficiencyData.Length - 1].YValue) ? radChartObject.Series[1].Items[0].YValue : radChartObject.Series[1].Items[theEfficiencyData.Length - 1].YValue;

				if (minValueOverAll == -1 || minValueOverAll > minValue)
				{
					minValueOverAll = minValue;
				}
			}

			Double efficiencyAxisMOD = minValueOverAll / 10;

			if (efficiencyAxisMOD >= Math.Round(efficiencyAxisMOD))
			{
				radChartObject.PlotArea.YAxis.MinValue = Math.Round(efficiencyAxisMOD) * 10;
			}
			else if (efficiencyAxisMOD < Math.Round(efficiencyAxisMOD))
			{
				radChartObject.PlotArea.YAxis.MinValue = (Math.Round(efficiencyAxisMOD) * 10) - 5;
			}
		}

		private void loadEfficiencyGraphMeasured(Telerik.WinControls.UI.RadChart radChartObject, Int32 ChannelNum)
		{
			ProFramework.ProTools.Elements.BoardMeasurementsDataSet theDataSet;
			
			//Get data from cache if it exists. Otherwise get from db and store in cache.
			if(HttpRuntime.Cache["EfficiencyMeasuredData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum] != null)
			{
				theDataSet = (ProFramework.ProTools.Elements.BoardMeasurementsDataSet)HttpRuntime.Cache["EfficiencyMeasuredData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum];
			}
			else
			{
				SwitcherPro.BusinessLayer.Design.DesignEngine theDesignEngine = new SwitcherPro.BusinessLayer.Design.DesignEngine();
				theDataSet = theDesignEngine.GetMeasuredEfficiencyCurve(Program.MainWindow.UserProfile.DesignIDSelected, ChannelNum);

				//insert into cache
				HttpRuntime.Cache.Insert("EfficiencyMeasuredData" + Program.MainWindow.UserProfile.DesignIDSelected + "Ch" + ChannelNum, theDataSet, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
			}

			this.CreateChartColorList();
			this.ClearGraphData(radChartObject);

			//hide chk boxes
			this.ClearCheckBoxes();
			this.chkBoxPanel.Visible = false;
			this.lblEVMOutput1.Visible = true;
			this.panelMeasuredCheckBoxVout1.Visible = true;

			if(theDataSet != null)
			{
				//each board measurement will have a series object
				for (int boardMeasureCount = 0; boardMeasureCount < theDataSet.BoardSpecifications.Rows.Count; boardMeasureCount++)
				{
					//Get one row of board specifications
					ProFramework.ProTools.Elements.BoardMeasurementsDataSet.BoardSpecificationsRow rowBoardSpec = theDataSet.BoardSpecifications[boardMeasureCount];

					//series name
					string SeriesName = "Channel: " + ChannelNum + ", Vout: " + rowBoardSpec.VoutMax + "V" + ", Vin: " + rowBoardSpec.VinMax + "V";

					//get relavent measurements
					String measurementSeriesFilter = "BoardSpecID = '" + rowBoardSpec.BoardSpecID + "'";
					DataRow[] measurementSeriesRows =
						theDataSet.MeasuredEfficiency.Select(measurementSeriesFilter);

					Telerik.Charting.ChartSeries boardEngineerChartSeries = new Telerik.Charting.ChartSeries();
					boardEngineerChartSeries.Appearance.LabelAppearance.Visible = false;
					boardEngineerChartSeries.Name = SeriesName;
					boardEngineerChartSeries.Type = Telerik.Charting.ChartSeriesType.Line;
					boardEngineerChartSeries.Appearance.LineSeriesAppearance.Color = colorList[boardMeasureCount % colorList.Count];
					boardEngineerChartSeries.Appearance.Shadow.Blur = 0.0F;
					boardEngineerChartSeries.Appearance.Shadow.Color = System.Drawing.Color.Gray;
					boardEngineerChartSeries.Appearance.FillStyle.MainColor = colorList[boardMeasureCount % colorList.Count];
					boardEngineerChartSeries.Appearance.Shadow.Distance = 0;
					boardEngineerChartSeries.Appearance.LineSeriesAppearance.Width = 2;
					boardEngineerChartSeries.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.BottomRight;
					boardEngineerChartSeries.Appearance.LineSeriesAppearance.Visible = false;


					Telerik.Charting.ChartSeriesItem[] theSeriesItems = new Telerik.Charting.ChartSeriesItem[measurementSeriesRows.Length];
					int seriesItemCount = 0;

					//each measurement in the board will be converted to a chart series item
					foreach (DataRow rowMeasurementSeries in measurementSeriesRows)
					{
						ProFramework.ProTools.Elements.BoardMeasurementsDataSet.MeasuredEfficiencyRow rowMeasuredEfficiency = (ProFramework.ProTools.Elements.BoardMeasurementsDataSet.MeasuredEfficiencyRow)rowMeasurementSeries;

						Telerik.Charting.ChartSeriesItem boardEngineerChartSeriesItem = new Telerik.Charting.ChartSeriesItem(Math.Log10(Convert.ToDouble(rowMeasuredEfficiency.Iout)), Convert.ToDouble(rowMeasuredEfficiency.Efficiency));
						theSeriesItems[seriesItemCount++] = boardEngineerChartSeriesItem;
					}
				
					boardEngineerChartSeries.AddItem(theSeriesItems);

					radChartObject.Series.Add(boardEngineerChartSeries);

					this.AddItemsToCheckBoxList(ChannelNum, System.Convert.ToDouble(rowBoardSpec.VinMax), SeriesName, colorList[boardMeasureCount%colorList.Count], rowBoardSpec.IsDefaultDisplay);
				}

				//** Populate x-axis and zones **//
				//Set alternate chart zones
				bool zscale = true;

				for (int i = -1; i >= -6; i--)
				{
					for (int j = 100; j > 1; j -= 10)
					{
						Telerik.Charting.ChartMarkedZone newMarkedZone = new Telerik.Charting.ChartMarkedZone();
						newMarkedZone.ValueStartX = (double)i;
						newMarkedZone.ValueEndX = (double)Math.Log10(j) + (double)i;

						if (zscale)
						{
							newMarkedZone.Appearance.FillStyle.MainColor = System.Drawing.Color.WhiteSmoke;
						}
						else
						{
							newMarkedZone.Appearance.FillStyle.MainColor = System.Drawing.Color.White;
						}

						zscale = !zscale;
						radChartObject.PlotArea.MarkedZones.Add(newMarkedZone);
					}
				}

				//Set x-axis labels
				radChartObject.PlotArea.XAxis.AutoScale = false;
				radChartObject.PlotArea.XAxis.AddRange(-5.0, 1.0, 1);

				radChartObject.PlotArea.XAxis[0].TextBlock.Text = "0.00001";
				radChartObject.PlotArea.XAxis[1].TextBlock.Text = "0.0001";
				radChartObject.PlotArea.XAxis[2].TextBlock.Text = "0.001";
				radChartObject.PlotArea.XAxis[3].TextBlock.Text = "0.01";
				radChartObject.PlotArea.XAxis[4].TextBlock.Text = "0.1";
				radChartObject.PlotArea.XAxis[5].TextBlock.Text = "1";
				radChartObject.PlotArea.XAxis[6].TextBlock.Text = "10";

				radChartObject.PlotArea.YAxis.AutoScale = true;
				this.SetMeasuredDataConditionLabel(ChannelNum, theDataSet.BoardSpecifications[0].BoardName, theDataSet.BoardSpecifications[0].VoutMax, theDataSet.BoardSpecifications[0].SwitchingFrequency);
				this.ExcelExportBtn2.Location = new System.Drawing.Point(this.ExcelExportBtn2.Left, this.panelMeasuredCheckBoxVout1.Top + this.panelMeasuredCheckBoxVout1.Height + 5);
			}
		}

		private void CreateChartColorList()
		{
			colorList = new List<System.Drawing.Color>();
			colorList.Add(System.Drawing.Color.Red);
			colorList.Add(System.Drawing.Color.Blue);
			colorList.Add(System.Drawing.Color.Gray);
			colorList.Add(System.Drawing.Color.Green);
			colorList.Add(System.Drawing.Color.Brown);
			colorList.Add(System.Drawing.Color.Violet);
			colorList.Add(System.Drawing.Color.YellowGreen);
			colorList.Add(System.Drawing.Color.DarkMagenta);
			colorList.Add(System.Drawing.Color.Gold);
			colorList.Add(System.Drawing.Color.DarkTurquoise);
		}

		private void ClearGraphData(Telerik.WinControls.UI.RadChart radChartObject)
		{
			if (radChartObject.Series.Count > 0)
			{
				radChartObject.RemoveAllSeries();
			}
		}

		private void AddItemsToCheckBoxList(Int32 channelNum, Double Vin, string checkBoxValue, System.Drawing.Color col, Boolean isChecked)
		{
			System.Windows.Forms.CheckBox checkObject = new System.Windows.Forms.CheckBox();
			checkObject.AutoSize = true;
			checkObject.Name = checkBoxValue;
			checkObject.Text = "-- at " + System.Math.Round(Vin, 2) + "V";
			checkObject.ForeColor = col;

			checkObject.CheckStateChanged +=
			new EventHandler(chkBox_CheckStateChanged);
			checkObject.Checked = isChecked;

			this.panelMeasuredCheckBoxVout1.Controls.Add(checkObject);
		}

		private void ClearCheckBoxes()
		{
			this.panelMeasuredCheckBoxVout1.Controls.Clear();
		}

		private void SetMeasuredDataConditionLabel(Int32 channelNum, String boardName, Double vout, int switchingFrequency)
		{
			string freqDisplay = SwitcherPro.BusinessLayer.Mathematics.Formatter.ConvertToUserFriendlyValue(switchingFrequency.ToString(System.Globalization.CultureInfo.InvariantCulture), SwitcherPro.BusinessLayer.Enumerations.ElectricalUnitTypes.Frequency);

			String text = "EVM: {0} data at Vout = {1}V, Fsw = {2} and following Vin's";
			this.lblEVMOutput1.Text = String.Format(text, boardName, vout, freqDisplay);

		}

		private void loadPanelForTab()
		{
			if (this.RadTabStrip1.SelectedTab == null)
			{
				this.RadTabStrip1.TabIndex = 0;
			}
		}

		private Int32 getChannelCount()
		{
			//Get selected id and find the data tied to that design Id.
			//First check cache:
			SwitcherPro2008.DataSets.DesignInputDataSet.DesignInputsDataTable theDesignInputsTable;

			if (HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
			{
				theDesignInputsTable = (SwitcherPro2008.DataSets.DesignInputDataSet.DesignInputsDataTable)HttpRuntime.Cache["DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected];
			}
			else
			{
				SwitcherPro2008.DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter theDesignInputsTableAdapter = new SwitcherPro2008.DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter();
				theDesignInputsTable = theDesignInputsTableAdapter.GetData(Program.MainWindow.UserProfile.DesignIDSelected);

				//insert into cache
				HttpRuntime.Cache.Insert("DesignInput" + Program.MainWindow.UserProfile.DesignIDSelected, theDesignInputsTable, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
			}

			return theDesignInputsTable.Rows.Count;
		}


		public Int32 ChannelCount
		{
			get { return getChannelCount(); }
		}

		public void Update(bool readOnly)
		{
			this.IsReadOnly = readOnly;

			this.inputBar1.IsReadOnly = readOnly;
			this.ReDraw();

			if(readOnly)
			{
				this.chkBoxPanel.Enabled = false;
				RadTabStrip1.Height = 19;
				this.ExcelExportBtn2.Visible = false;
			}
		}

		public void ReDraw()
		{
			SwitcherPro.BusinessLayer.Design.DesignEngine theDesignEngine = new SwitcherPro.BusinessLayer.Design.DesignEngine();
			if(!theDesignEngine.IsEfficiencyCalculated(Program.MainWindow.UserProfile.DesignIDSelected))
			{
				this.loadEfficiencyGraphMeasured(radChart1, this.GetSelectedChannel());
			}
			else
			{
				loadEfficiencyGraph(radChart1, this.GetSelectedChannel());
			}

			this.radChart1.Refresh();
			inputBar1.Update();

			if (RadTabStrip1.Visible)
			{
				RadTabStrip1.Height = radChart1.Location.Y + radChart1.Height + 3;
			}
			inputBar1.Update();
			radChart1.BringToFront();
		}


		private void chkShowPointLabels_CheckedChanged(object sender, EventArgs e)
		{
			Program.MainWindow.UserProfile.EfficiencyShowPointLabels = chkShowPointLabels.Checked;
			this.ReDraw();
		}

		private void chkEfficiencyForVinMin_CheckedChanged(object sender, EventArgs e)
		{
			Program.MainWindow.UserProfile.EfficiencyShowVinMin = chkEfficiencyForVinMin.Checked;
			this.ReDraw();
		}

		private void chkEfficiencyForVinMax_CheckedChanged(object sender, EventArgs e)
		{
			Program.MainWindow.UserProfile.EfficiencyShowVinMax = chkEfficiencyForVinMax.Checked;
			this.ReDraw();
		}

		private void TabVout1_Click(object sender, EventArgs e)
		{
			this.ReDraw();
		}


		private void TabVout2_Click(object sender, EventArgs e)
		{
			this.ReDraw();
		}

		private void chkBox_CheckStateChanged(Object sender, System.EventArgs e)
		{
			if (((CheckBox)sender).Checked)
			{
				this.radChart1.GetSeries(((CheckBox)sender).Name).Appearance.LineSeriesAppearance.Visible = true;
			}
			else
			{
				this.radChart1.GetSeries(((CheckBox)sender).Name).Appearance.LineSeriesAppearance.Visible = false;
			}

			this.radChart1.Refresh();
		}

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EfficiencyControl));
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
            this.inputBar1 = new SwitcherProDT.WebControls.InputBar.InputBar();
            this.chkBoxPanel = new System.Windows.Forms.Panel();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.ExcelExportBtn2 = new Telerik.WinControls.UI.RadButton();
            this.panelMeasuredCheckBoxVout1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblEVMOutput1 = new System.Windows.Forms.Label();
            this.radChart1 = new Telerik.WinControls.UI.RadChart();
            ((System.ComponentModel.ISupportInitialize)(this.RadTabStrip1)).BeginInit();
            this.RadTabStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.chkBoxPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportBtn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChart1)).BeginInit();
            this.SuspendLayout();
            //
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            //
            // RadTabStrip1
            //
            this.RadTabStrip1.BackColor = System.Drawing.Color.Transparent;
            this.RadTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.TabVout1,
            this.TabVout2});
            this.RadTabStrip1.Location = new System.Drawing.Point(29, 50);
            this.RadTabStrip1.Name = "RadTabStrip1";
            this.RadTabStrip1.ScrollOffsetStep = 5;
            this.RadTabStrip1.Size = new System.Drawing.Size(728, 21);
            this.RadTabStrip1.TabIndex = 16;
            this.RadTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
            this.RadTabStrip1.Text = "radTabStrip1";
            this.RadTabStrip1.ThemeName = "Telerik_NDW";
            this.RadTabStrip1.Visible = false;
            //
            // TabVout1
            //
            this.TabVout1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabVout1.CanFocus = true;
            this.TabVout1.Class = "TabItem";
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
            // TabVout2
            //
            this.TabVout2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabVout2.CanFocus = true;
            this.TabVout2.Class = "TabItem";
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
            // pictureBox1
            //
            this.pictureBox1.Image = global::SwitcherProDT.Properties.Resources.EfficiencyMin;
            this.pictureBox1.Location = new System.Drawing.Point(267, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 10);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            //
            // pictureBox2
            // 
            this.pictureBox2.Image = global::SwitcherProDT.Properties.Resources.EfficiencyMax;
            this.pictureBox2.Location = new System.Drawing.Point(40, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(28, 10);
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            //
            // chkEfficiencyForVinMax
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
            // chkEfficiencyForVinMin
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
            // chkShowPointLabels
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
            // chkBoxPanel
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
            // ExcelExportBtn2
            //
            this.ExcelExportBtn2.AccessibleName = "ExcelExportBtn2";
            this.ExcelExportBtn2.Image = global::SwitcherProDT.Properties.Resources.excel;
            this.ExcelExportBtn2.Location = new System.Drawing.Point(59, 443);
            this.ExcelExportBtn2.Name = "ExcelExportBtn2";
            this.ExcelExportBtn2.Size = new System.Drawing.Size(170, 29);
            this.ExcelExportBtn2.TabIndex = 28;
            this.ExcelExportBtn2.Text = "Download to Excel";
            this.ExcelExportBtn2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelExportBtn2.ThemeName = "Telerik_NDW";
            this.ExcelExportBtn2.Click += new System.EventHandler(this.ExcelExportImageButton_Click);
            //
            // panelMeasuredCheckBoxVout1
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
            // lblEVMOutput1
            //
            this.lblEVMOutput1.AutoSize = true;
            this.lblEVMOutput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEVMOutput1.Location = new System.Drawing.Point(63, 418);
            this.lblEVMOutput1.Name = "lblEVMOutput1";
            this.lblEVMOutput1.Size = new System.Drawing.Size(45, 16);
            this.lblEVMOutput1.TabIndex = 29;
            this.lblEVMOutput1.Text = "label1";
            //
            // inputBar1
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
            // radChart1
            //
            this.radChart1.ChartTitle.Appearance.Visible = false;
            this.radChart1.ChartTitle.Visible = false;
            this.radChart1.Legend.Appearance.Visible = false;
            this.radChart1.Legend.Visible = false;
            this.radChart1.Location = new System.Drawing.Point(63, 83);
            this.radChart1.Name = "radChart1";
            this.radChart1.PlotArea.Appearance.Corners.BottomLeft = Telerik.Charting.Styles.CornerType.Round;
            this.radChart1.PlotArea.Appearance.Corners.BottomRight = Telerik.Charting.Styles.CornerType.Round;
            this.radChart1.PlotArea.Appearance.Corners.RoundSize = 5;
            this.radChart1.PlotArea.Appearance.Corners.TopLeft = Telerik.Charting.Styles.CornerType.Round;
            this.radChart1.PlotArea.Appearance.Corners.TopRight = Telerik.Charting.Styles.CornerType.Round;
            this.radChart1.PlotArea.Appearance.Dimensions.Margins.Bottom = ((Telerik.Charting.Styles.Unit)(resources.GetObject("chartMargins1.Bottom")));
            this.radChart1.PlotArea.Appearance.Dimensions.Margins.Left = ((Telerik.Charting.Styles.Unit)(resources.GetObject("chartMargins1.Left")));
            this.radChart1.PlotArea.Appearance.Dimensions.Margins.Right = ((Telerik.Charting.Styles.Unit)(resources.GetObject("chartMargins1.Right")));
            this.radChart1.PlotArea.Appearance.Dimensions.Margins.Top = ((Telerik.Charting.Styles.Unit)(resources.GetObject("chartMargins1.Top")));
            this.radChart1.PlotArea.Appearance.FillStyle.FillType = Telerik.Charting.Styles.FillType.Solid;
            this.radChart1.PlotArea.Appearance.FillStyle.MainColor = System.Drawing.Color.White;
            this.radChart1.PlotArea.Appearance.FillStyle.SecondColor = System.Drawing.Color.White;
            this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Left;
            this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.Position.Auto = false;
            this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.Position.X = 0F;
            this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.Position.Y = 0F;
            this.radChart1.PlotArea.XAxis.Appearance.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.radChart1.PlotArea.XAxis.Appearance.MajorGridLines.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.radChart1.PlotArea.XAxis.AxisLabel.Appearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.Bottom;
            this.radChart1.PlotArea.XAxis.AxisLabel.Appearance.Visible = true;
            this.radChart1.PlotArea.XAxis.AxisLabel.TextBlock.Appearance.TextProperties.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold);
            this.radChart1.PlotArea.XAxis.AxisLabel.TextBlock.Text = "Current (A)";
            this.radChart1.PlotArea.XAxis.AxisLabel.Visible = true;
            this.radChart1.PlotArea.XAxis.LayoutMode = Telerik.Charting.Styles.ChartAxisLayoutMode.Normal;
            this.radChart1.PlotArea.XAxis.MinValue = 1;
            this.radChart1.PlotArea.YAxis.Appearance.MajorGridLines.Color = System.Drawing.Color.DarkGray;
            this.radChart1.PlotArea.YAxis.Appearance.MajorGridLines.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.radChart1.PlotArea.YAxis.Appearance.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.radChart1.PlotArea.YAxis.AutoScale = false;
            this.radChart1.PlotArea.YAxis.AxisLabel.Appearance.Visible = true;
            this.radChart1.PlotArea.YAxis.AxisLabel.TextBlock.Appearance.TextProperties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radChart1.PlotArea.YAxis.AxisLabel.TextBlock.Text = "Efficiency (%)";
            this.radChart1.PlotArea.YAxis.AxisLabel.Visible = true;
            this.radChart1.PlotArea.YAxis.Items.AddRange(new Telerik.Charting.ChartAxisItem[] {
            new Telerik.Charting.ChartAxisItem(),
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            10,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            20,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            30,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            40,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            50,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            60,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            70,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            80,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            90,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            100,
            0,
            0,
            0}) }});
            this.radChart1.PlotArea.YAxis.MaxValue = 100;
            this.radChart1.PlotArea.YAxis.Step = 10;
            this.radChart1.PlotArea.YAxis2.AutoScale = false;
            this.radChart1.PlotArea.YAxis2.Items.AddRange(new Telerik.Charting.ChartAxisItem[] {
            new Telerik.Charting.ChartAxisItem(),
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            1,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            2,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            3,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            4,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            5,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            6,
            0,
            0,
            0}) },
            new Telerik.Charting.ChartAxisItem() { Value = new decimal(new int[] {
            7,
            0,
            0,
            0}) }});
            chartSeries1.Appearance.FillStyle.MainColor = System.Drawing.Color.MediumAquamarine;
            chartSeries1.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.BottomRight;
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
            chartSeries2.Appearance.LabelAppearance.Position.AlignedPosition = Telerik.Charting.Styles.AlignedPositions.TopLeft;
            chartSeries2.Appearance.PointMark.FillStyle.MainColor = System.Drawing.Color.Blue;
            chartSeries2.Appearance.PointMark.FillStyle.SecondColor = System.Drawing.Color.Transparent;
            chartSeries2.Appearance.PointMark.Visible = true;
            chartSeries2.Appearance.Shadow.Blur = 1F;
            chartSeries2.Appearance.Shadow.Color = System.Drawing.Color.Gray;
            chartSeries2.Appearance.Shadow.Distance = 2F;
            chartSeries2.Name = "Efficiency For Vin Min";
            chartSeries2.Type = Telerik.Charting.ChartSeriesType.Line;
            this.radChart1.Series.AddRange(new Telerik.Charting.ChartSeries[] {
            chartSeries1,
            chartSeries2});
            this.radChart1.Size = new System.Drawing.Size(683, 330);
            this.radChart1.TabIndex = 32;
            //
            // EfficiencyControl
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
            ((System.ComponentModel.ISupportInitialize)(this.RadTabStrip1)).EndInit();
            this.RadTabStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.chkBoxPanel.ResumeLayout(false);
            this.chkBoxPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelExportBtn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		private System.ComponentModel.IContainer components = null;
		private SaveFileDialog saveFileDialog1;
		private RadTabStrip RadTabStrip1;
		private TabItem TabVout1;
		private TabItem TabVout2;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private CheckBox chkEfficiencyForVinMax;
		private CheckBox chkEfficiencyForVinMin;
		private CheckBox chkShowPointLabels;
        private SwitcherProDT.WebControls.InputBar.InputBar inputBar1;
        private Panel chkBoxPanel;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
		private RadButton ExcelExportBtn2;
		private TableLayoutPanel panelMeasuredCheckBoxVout1;
		private RadChart radChart1;
		public Label lblEVMOutput1;
		private List<System.Drawing.Color> colorList;
		private SwitcherPro.BusinessLayer.Design.EfficiencyCurve _EfficiencyData;
	}
}
