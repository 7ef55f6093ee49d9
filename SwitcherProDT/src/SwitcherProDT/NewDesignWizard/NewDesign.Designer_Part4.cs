/*
 * Defines the columns of radGridView_AI, binds it to the "ControllerView" member, then lays out
 * the Part Number tab's input controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Web;
using Telerik.WinControls.UI;
using System.Web.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using System.Resources;

#pragma warning disable 1591

namespace SwitcherProDT.NewDesignWizard
{
    public partial class NewDesign : Form
    {
		private void InitializeComponentPart4()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn elementPartNumberColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn elementSimpleDescriptionColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn numberOfOutputsColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression numberOfOutputsFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair numberOfOutputsParameter1 = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.ParameterValuePair numberOfOutputsParameter2 = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate numberOfOutputsPredicate1 = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.Data.FilterPredicate numberOfOutputsPredicate2 = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn voutMaxColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression voutMaxFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair voutMaxParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate voutMaxPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn voutMinColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression voutMinFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair voutMinParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate voutMinPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn ioutMaxColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression ioutMaxFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair ioutMaxParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate ioutMaxPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn ioutMinColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression ioutMinFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair ioutMinParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate ioutMinPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn vinMinColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression vinMinFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair vinMinParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate vinMinPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn vinMaxColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression vinMaxFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair vinMaxParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate vinMaxPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn vrefColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression vrefFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair vrefParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate vrefPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn defaultSwitchingFreqColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression defaultSwitchingFreqFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair defaultSwitchingFreqParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate defaultSwitchingFreqPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn minSwitchingFreqColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression minSwitchingFreqFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair minSwitchingFreqParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate minSwitchingFreqPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn maxSwitchingFreqColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression maxSwitchingFreqFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair maxSwitchingFreqParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate maxSwitchingFreqPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewTextBoxColumn controllerApplicationTypeNameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn supportExternalSoftStartColumn = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn supportInternalSoftStartColumn = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn internalSoftStartTimeMinColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression internalSoftStartTimeMinFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair internalSoftStartTimeMinParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate internalSoftStartTimeMinPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn internalSoftStartTimeMaxColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression internalSoftStartTimeMaxFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair internalSoftStartTimeMaxParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate internalSoftStartTimeMaxPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn externalSoftStartTimeMaxColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression externalSoftStartTimeMaxFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair externalSoftStartTimeMaxParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate externalSoftStartTimeMaxPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn externalSoftStartTimeMinColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression externalSoftStartTimeMinFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair externalSoftStartTimeMinParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate externalSoftStartTimeMinPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewCheckBoxColumn supportSynchronousColumn = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn supportNonSynchronousColumn = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn supportInternalUVLOColumn = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn supportExternalUVLOColumn = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn minGainMarginColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression minGainMarginFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair minGainMarginParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate minGainMarginPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn maxGainMarginColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression maxGainMarginFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair maxGainMarginParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate maxGainMarginPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn minPhaseMarginColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression minPhaseMarginFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair minPhaseMarginParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate minPhaseMarginPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn maxPhaseMarginColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression maxPhaseMarginFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair maxPhaseMarginParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate maxPhaseMarginPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn minCrossOverFreqColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression minCrossOverFreqFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair minCrossOverFreqParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate minCrossOverFreqPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn maxCrossOverFreqColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression maxCrossOverFreqFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair maxCrossOverFreqParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate maxCrossOverFreqPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn maxOutRippleVoltageColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression maxOutRippleVoltageFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair maxOutRippleVoltageParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate maxOutRippleVoltagePredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn minOutRippleVoltageColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression minOutRippleVoltageFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair minOutRippleVoltageParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate minOutRippleVoltagePredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn maxInRippleVoltageColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression maxInRippleVoltageFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair maxInRippleVoltageParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate maxInRippleVoltagePredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn minInRippleVoltageColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression minInRippleVoltageFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair minInRippleVoltageParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate minInRippleVoltagePredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewTextBoxColumn packageNameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn packageAreaColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression packageAreaFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair packageAreaParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate packageAreaPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn packageHeightColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression packageHeightFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair packageHeightParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate packageHeightPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewDecimalColumn packagePinCountColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.FilterExpression packagePinCountFilter = new Telerik.WinControls.Data.FilterExpression();
            Telerik.WinControls.Data.ParameterValuePair packagePinCountParameter = new Telerik.WinControls.Data.ParameterValuePair();
            Telerik.WinControls.Data.FilterPredicate packagePinCountPredicate = new Telerik.WinControls.Data.FilterPredicate();
            Telerik.WinControls.UI.GridViewTextBoxColumn controllerFamilyTypeNameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn controllerControlMethodTypeNameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn topologyIDColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn elementGUIDColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn numberOfPhasesColumn = new Telerik.WinControls.UI.GridViewDecimalColumn();
            //
            // Columns
            //
            // elementPartNumberColumn
            //
            elementPartNumberColumn.AllowGroup = false;
            elementPartNumberColumn.FieldAlias = "ElementPartNumber";
            elementPartNumberColumn.FieldName = "ElementPartNumber";
            elementPartNumberColumn.HeaderText = "Part Number";
            elementPartNumberColumn.IsAutoGenerated = true;
            elementPartNumberColumn.ReadOnly = true;
            elementPartNumberColumn.SortOrder = Telerik.WinControls.UI.RadSortOrder.Ascending;
            elementPartNumberColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            elementPartNumberColumn.UniqueName = "ElementPartNumber";
            elementPartNumberColumn.VisibleInColumnChooser = false;
            elementPartNumberColumn.Width = 96;
            //
            // elementSimpleDescriptionColumn
            //
            elementSimpleDescriptionColumn.AllowGroup = false;
            elementSimpleDescriptionColumn.FieldAlias = "ElementSimpleDescription";
            elementSimpleDescriptionColumn.FieldName = "ElementSimpleDescription";
            elementSimpleDescriptionColumn.HeaderText = "Description";
            elementSimpleDescriptionColumn.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            elementSimpleDescriptionColumn.IsAutoGenerated = true;
            elementSimpleDescriptionColumn.MinWidth = 300;
            elementSimpleDescriptionColumn.ReadOnly = true;
            elementSimpleDescriptionColumn.UniqueName = "ElementSimpleDescription";
            elementSimpleDescriptionColumn.VisibleInColumnChooser = false;
            elementSimpleDescriptionColumn.Width = 450;
            //
            // numberOfOutputsColumn
            //
            numberOfOutputsColumn.DataType = typeof(byte);
            numberOfOutputsColumn.DecimalPlaces = 4;
            numberOfOutputsColumn.FieldAlias = "NumberOfOutputs";
            numberOfOutputsColumn.FieldName = "NumberOfOutputs";
            numberOfOutputsFilter.FieldName = "NumberOfOutputs";
            numberOfOutputsParameter1.Name = "@FilterEditor1";
            numberOfOutputsParameter2.Name = "@FilterEditor2";
            numberOfOutputsFilter.Parameters.Add(numberOfOutputsParameter1);
            numberOfOutputsFilter.Parameters.Add(numberOfOutputsParameter2);
            numberOfOutputsPredicate1.Values.Add("@FilterEditor1");
            numberOfOutputsPredicate2.Values.Add("@FilterEditor2");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate1 = new Telerik.WinControls.Data.FilterPredicate[] { numberOfOutputsPredicate1, numberOfOutputsPredicate2 };
            numberOfOutputsFilter.Predicates.AddRange(filterPredicate1);
            numberOfOutputsColumn.Filter = numberOfOutputsFilter;
            numberOfOutputsColumn.HeaderText = "Num Outputs";
            numberOfOutputsColumn.IsAutoGenerated = true;
            numberOfOutputsColumn.UniqueName = "NumberOfOutputs";
            numberOfOutputsColumn.Width = 89;
            //
            // voutMaxColumn
            //
            voutMaxColumn.DataType = typeof(decimal);
            voutMaxColumn.DecimalPlaces = 4;
            voutMaxColumn.FieldAlias = "VoutMax";
            voutMaxColumn.FieldName = "VoutMax";
            voutMaxFilter.FieldName = "VoutMax";
            voutMaxParameter.Name = "@FilterEditor1";
            voutMaxFilter.Parameters.Add(voutMaxParameter);
            voutMaxPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate2 = new Telerik.WinControls.Data.FilterPredicate[] { voutMaxPredicate };
            voutMaxFilter.Predicates.AddRange(filterPredicate2);
            voutMaxColumn.Filter = voutMaxFilter;
            voutMaxColumn.HeaderText = "VoutMax";
            voutMaxColumn.IsAutoGenerated = true;
            voutMaxColumn.UniqueName = "VoutMax";
            voutMaxColumn.Width = 62;
            //
            // voutMinColumn
            //
            voutMinColumn.DataType = typeof(decimal);
            voutMinColumn.DecimalPlaces = 4;
            voutMinColumn.FieldAlias = "VoutMin";
            voutMinColumn.FieldName = "VoutMin";
            voutMinFilter.FieldName = "VoutMin";
            voutMinParameter.Name = "@FilterEditor1";
            voutMinFilter.Parameters.Add(voutMinParameter);
            voutMinPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate3 = new Telerik.WinControls.Data.FilterPredicate[] { voutMinPredicate };
            voutMinFilter.Predicates.AddRange(filterPredicate3);
            voutMinColumn.Filter = voutMinFilter;
            voutMinColumn.HeaderText = "VoutMin";
            voutMinColumn.IsAutoGenerated = true;
            voutMinColumn.UniqueName = "VoutMin";
            voutMinColumn.Width = 65;
            //
            // ioutMaxColumn
            //
            ioutMaxColumn.DataType = typeof(decimal);
            ioutMaxColumn.DecimalPlaces = 4;
            ioutMaxColumn.FieldAlias = "IoutMax";
            ioutMaxColumn.FieldName = "IoutMax";
            ioutMaxFilter.FieldName = "IoutMax";
            ioutMaxParameter.Name = "@FilterEditor1";
            ioutMaxFilter.Parameters.Add(ioutMaxParameter);
            ioutMaxPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate4 = new Telerik.WinControls.Data.FilterPredicate[] { ioutMaxPredicate };
            ioutMaxFilter.Predicates.AddRange(filterPredicate4);
            ioutMaxColumn.Filter = ioutMaxFilter;
            ioutMaxColumn.HeaderText = "IoutMax";
            ioutMaxColumn.IsAutoGenerated = true;
            ioutMaxColumn.UniqueName = "IoutMax";
            ioutMaxColumn.Width = 58;
            //
            // ioutMinColumn
            //
            ioutMinColumn.DataType = typeof(decimal);
            ioutMinColumn.FieldAlias = "IoutMin";
            ioutMinColumn.FieldName = "IoutMin";
            ioutMinFilter.FieldName = "IoutMin";
            ioutMinParameter.Name = "@FilterEditor1";
            ioutMinFilter.Parameters.Add(ioutMinParameter);
            ioutMinPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate5 = new Telerik.WinControls.Data.FilterPredicate[] { ioutMinPredicate };
            ioutMinFilter.Predicates.AddRange(filterPredicate5);
            ioutMinColumn.Filter = ioutMinFilter;
            ioutMinColumn.HeaderText = "IoutMin";
            ioutMinColumn.IsAutoGenerated = true;
            ioutMinColumn.UniqueName = "IoutMin";
            //
            // vinMinColumn
            //
            vinMinColumn.DataType = typeof(decimal);
            vinMinColumn.DecimalPlaces = 4;
            vinMinColumn.FieldAlias = "VinMin";
            vinMinColumn.FieldName = "VinMin";
            vinMinFilter.FieldName = "VinMin";
            vinMinParameter.Name = "@FilterEditor1";
            vinMinFilter.Parameters.Add(vinMinParameter);
            vinMinPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate6 = new Telerik.WinControls.Data.FilterPredicate[] { vinMinPredicate };
            vinMinFilter.Predicates.AddRange(filterPredicate6);
            vinMinColumn.Filter = vinMinFilter;
            vinMinColumn.HeaderText = "VinMin";
            vinMinColumn.IsAutoGenerated = true;
            vinMinColumn.UniqueName = "VinMin";
            //
            // vinMaxColumn
            //
            vinMaxColumn.DataType = typeof(decimal);
            vinMaxColumn.DecimalPlaces = 4;
            vinMaxColumn.FieldAlias = "VinMax";
            vinMaxColumn.FieldName = "VinMax";
            vinMaxFilter.FieldName = "VinMax";
            vinMaxParameter.Name = "@FilterEditor1";
            vinMaxFilter.Parameters.Add(vinMaxParameter);
            vinMaxPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate7 = new Telerik.WinControls.Data.FilterPredicate[] { vinMaxPredicate };
            vinMaxFilter.Predicates.AddRange(filterPredicate7);
            vinMaxColumn.Filter = vinMaxFilter;
            vinMaxColumn.HeaderText = "VinMax";
            vinMaxColumn.IsAutoGenerated = true;
            vinMaxColumn.UniqueName = "VinMax";
            //
            // vrefColumn
            //
            vrefColumn.DataType = typeof(decimal);
            vrefColumn.DecimalPlaces = 4;
            vrefColumn.FieldAlias = "Vref";
            vrefColumn.FieldName = "Vref";
            vrefFilter.FieldName = "Vref";
            vrefParameter.Name = "@FilterEditor1";
            vrefFilter.Parameters.Add(vrefParameter);
            vrefPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate8 = new Telerik.WinControls.Data.FilterPredicate[] { vrefPredicate };
            vrefFilter.Predicates.AddRange(filterPredicate8);
            vrefColumn.Filter = vrefFilter;
            vrefColumn.HeaderText = "Vref";
            vrefColumn.IsAutoGenerated = true;
            vrefColumn.UniqueName = "Vref";
            //
            // defaultSwitchingFreqColumn
            //
            defaultSwitchingFreqColumn.DataType = typeof(int);
            defaultSwitchingFreqColumn.DecimalPlaces = 4;
            defaultSwitchingFreqColumn.FieldAlias = "DefaultSwitchingFreq";
            defaultSwitchingFreqColumn.FieldName = "DefaultSwitchingFreq";
            defaultSwitchingFreqFilter.FieldName = "DefaultSwitchingFreq";
            defaultSwitchingFreqParameter.Name = "@FilterEditor1";
            defaultSwitchingFreqFilter.Parameters.Add(defaultSwitchingFreqParameter);
            defaultSwitchingFreqPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate9 = new Telerik.WinControls.Data.FilterPredicate[] { defaultSwitchingFreqPredicate };
            defaultSwitchingFreqFilter.Predicates.AddRange(filterPredicate9);
            defaultSwitchingFreqColumn.Filter = defaultSwitchingFreqFilter;
            defaultSwitchingFreqColumn.HeaderText = "DefaultSwitchingFreq";
            defaultSwitchingFreqColumn.IsAutoGenerated = true;
            defaultSwitchingFreqColumn.UniqueName = "DefaultSwitchingFreq";
            defaultSwitchingFreqColumn.Width = 141;
            //
            // minSwitchingFreqColumn
            //
            minSwitchingFreqColumn.DataType = typeof(int);
            minSwitchingFreqColumn.DecimalPlaces = 4;
            minSwitchingFreqColumn.FieldAlias = "MinSwitchingFreq";
            minSwitchingFreqColumn.FieldName = "MinSwitchingFreq";
            minSwitchingFreqFilter.FieldName = "MinSwitchingFreq";
            minSwitchingFreqParameter.Name = "@FilterEditor1";
            minSwitchingFreqFilter.Parameters.Add(minSwitchingFreqParameter);
            minSwitchingFreqPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate10 = new Telerik.WinControls.Data.FilterPredicate[] { minSwitchingFreqPredicate };
            minSwitchingFreqFilter.Predicates.AddRange(filterPredicate10);
            minSwitchingFreqColumn.Filter = minSwitchingFreqFilter;
            minSwitchingFreqColumn.HeaderText = "MinSwitchingFreq";
            minSwitchingFreqColumn.IsAutoGenerated = true;
            minSwitchingFreqColumn.UniqueName = "MinSwitchingFreq";
            minSwitchingFreqColumn.Width = 118;
            //
            // maxSwitchingFreqColumn
            //
            maxSwitchingFreqColumn.DataType = typeof(int);
            maxSwitchingFreqColumn.DecimalPlaces = 4;
            maxSwitchingFreqColumn.FieldAlias = "MaxSwitchingFreq";
            maxSwitchingFreqColumn.FieldName = "MaxSwitchingFreq";
            maxSwitchingFreqFilter.FieldName = "MaxSwitchingFreq";
            maxSwitchingFreqParameter.Name = "@FilterEditor1";
            maxSwitchingFreqFilter.Parameters.Add(maxSwitchingFreqParameter);
            maxSwitchingFreqPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate11 = new Telerik.WinControls.Data.FilterPredicate[] { maxSwitchingFreqPredicate };
            maxSwitchingFreqFilter.Predicates.AddRange(filterPredicate11);
            maxSwitchingFreqColumn.Filter = maxSwitchingFreqFilter;
            maxSwitchingFreqColumn.HeaderText = "MaxSwitchingFreq";
            maxSwitchingFreqColumn.IsAutoGenerated = true;
            maxSwitchingFreqColumn.UniqueName = "MaxSwitchingFreq";
            maxSwitchingFreqColumn.Width = 123;
            //
            // controllerApplicationTypeNameColumn
            //
            controllerApplicationTypeNameColumn.FieldAlias = "ControllerApplicationTypeName";
            controllerApplicationTypeNameColumn.FieldName = "ControllerApplicationTypeName";
            controllerApplicationTypeNameColumn.HeaderText = "ControllerApplicationTypeName";
            controllerApplicationTypeNameColumn.IsAutoGenerated = true;
            controllerApplicationTypeNameColumn.UniqueName = "ControllerApplicationTypeName";
            controllerApplicationTypeNameColumn.Width = 202;
            //
            // supportExternalSoftStartColumn
            //
            supportExternalSoftStartColumn.DataType = typeof(bool);
            supportExternalSoftStartColumn.FieldAlias = "SupportExternalSoftStart";
            supportExternalSoftStartColumn.FieldName = "SupportExternalSoftStart";
            supportExternalSoftStartColumn.HeaderText = "SupportExternalSoftStart";
            supportExternalSoftStartColumn.IsAutoGenerated = true;
            supportExternalSoftStartColumn.UniqueName = "SupportExternalSoftStart";
            supportExternalSoftStartColumn.Width = 169;
            //
            // supportInternalSoftStartColumn
            //
            supportInternalSoftStartColumn.DataType = typeof(bool);
            supportInternalSoftStartColumn.FieldAlias = "SupportInternalSoftStart";
            supportInternalSoftStartColumn.FieldName = "SupportInternalSoftStart";
            supportInternalSoftStartColumn.HeaderText = "SupportInternalSoftStart";
            supportInternalSoftStartColumn.IsAutoGenerated = true;
            supportInternalSoftStartColumn.UniqueName = "SupportInternalSoftStart";
            supportInternalSoftStartColumn.Width = 167;
            //
            // internalSoftStartTimeMinColumn
            //
            internalSoftStartTimeMinColumn.DataType = typeof(int);
            internalSoftStartTimeMinColumn.DecimalPlaces = 4;
            internalSoftStartTimeMinColumn.FieldAlias = "InternalSoftStartTimeMin";
            internalSoftStartTimeMinColumn.FieldName = "InternalSoftStartTimeMin";
            internalSoftStartTimeMinFilter.FieldName = "InternalSoftStartTimeMin";
            internalSoftStartTimeMinParameter.Name = "@FilterEditor1";
            internalSoftStartTimeMinFilter.Parameters.Add(internalSoftStartTimeMinParameter);
            internalSoftStartTimeMinPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate12 = new Telerik.WinControls.Data.FilterPredicate[] { internalSoftStartTimeMinPredicate };
            internalSoftStartTimeMinFilter.Predicates.AddRange(filterPredicate12);
            internalSoftStartTimeMinColumn.Filter = internalSoftStartTimeMinFilter;
            internalSoftStartTimeMinColumn.HeaderText = "InternalSoftStartTimeMin";
            internalSoftStartTimeMinColumn.IsAutoGenerated = true;
            internalSoftStartTimeMinColumn.UniqueName = "InternalSoftStartTimeMin";
            internalSoftStartTimeMinColumn.Width = 171;
            //
            // internalSoftStartTimeMaxColumn
            //
            internalSoftStartTimeMaxColumn.DataType = typeof(int);
            internalSoftStartTimeMaxColumn.DecimalPlaces = 4;
            internalSoftStartTimeMaxColumn.FieldAlias = "InternalSoftStartTimeMax";
            internalSoftStartTimeMaxColumn.FieldName = "InternalSoftStartTimeMax";
            internalSoftStartTimeMaxFilter.FieldName = "InternalSoftStartTimeMax";
            internalSoftStartTimeMaxParameter.Name = "@FilterEditor1";
            internalSoftStartTimeMaxFilter.Parameters.Add(internalSoftStartTimeMaxParameter);
            internalSoftStartTimeMaxPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate13 = new Telerik.WinControls.Data.FilterPredicate[] { internalSoftStartTimeMaxPredicate };
            internalSoftStartTimeMaxFilter.Predicates.AddRange(filterPredicate13);
            internalSoftStartTimeMaxColumn.Filter = internalSoftStartTimeMaxFilter;
            internalSoftStartTimeMaxColumn.HeaderText = "InternalSoftStartTimeMax";
            internalSoftStartTimeMaxColumn.IsAutoGenerated = true;
            internalSoftStartTimeMaxColumn.UniqueName = "InternalSoftStartTimeMax";
            internalSoftStartTimeMaxColumn.Width = 174;
            //
            // externalSoftStartTimeMaxColumn
            //
            externalSoftStartTimeMaxColumn.DataType = typeof(int);
            externalSoftStartTimeMaxColumn.DecimalPlaces = 4;
            externalSoftStartTimeMaxColumn.FieldAlias = "ExternalSoftStartTimeMax";
            externalSoftStartTimeMaxColumn.FieldName = "ExternalSoftStartTimeMax";
            externalSoftStartTimeMaxFilter.FieldName = "ExternalSoftStartTimeMax";
            externalSoftStartTimeMaxParameter.Name = "@FilterEditor1";
            externalSoftStartTimeMaxFilter.Parameters.Add(externalSoftStartTimeMaxParameter);
            externalSoftStartTimeMaxPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate14 = new Telerik.WinControls.Data.FilterPredicate[] { externalSoftStartTimeMaxPredicate };
            externalSoftStartTimeMaxFilter.Predicates.AddRange(filterPredicate14);
            externalSoftStartTimeMaxColumn.Filter = externalSoftStartTimeMaxFilter;
            externalSoftStartTimeMaxColumn.HeaderText = "ExternalSoftStartTimeMax";
            externalSoftStartTimeMaxColumn.IsAutoGenerated = true;
            externalSoftStartTimeMaxColumn.UniqueName = "ExternalSoftStartTimeMax";
            externalSoftStartTimeMaxColumn.Width = 176;
            //
            // externalSoftStartTimeMinColumn
            //
            externalSoftStartTimeMinColumn.DataType = typeof(int);
            externalSoftStartTimeMinColumn.DecimalPlaces = 4;
            externalSoftStartTimeMinColumn.FieldAlias = "ExternalSoftStartTimeMin";
            externalSoftStartTimeMinColumn.FieldName = "ExternalSoftStartTimeMin";
            externalSoftStartTimeMinFilter.FieldName = "ExternalSoftStartTimeMin";
            externalSoftStartTimeMinParameter.Name = "@FilterEditor1";
            externalSoftStartTimeMinFilter.Parameters.Add(externalSoftStartTimeMinParameter);
            externalSoftStartTimeMinPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate15 = new Telerik.WinControls.Data.FilterPredicate[] { externalSoftStartTimeMinPredicate };
            externalSoftStartTimeMinFilter.Predicates.AddRange(filterPredicate15);
            externalSoftStartTimeMinColumn.Filter = externalSoftStartTimeMinFilter;
            externalSoftStartTimeMinColumn.HeaderText = "ExternalSoftStartTimeMin";
            externalSoftStartTimeMinColumn.IsAutoGenerated = true;
            externalSoftStartTimeMinColumn.UniqueName = "ExternalSoftStartTimeMin";
            externalSoftStartTimeMinColumn.Width = 173;
            //
            // supportSynchronousColumn
            //
            supportSynchronousColumn.DataType = typeof(bool);
            supportSynchronousColumn.FieldAlias = "SupportSynchronous";
            supportSynchronousColumn.FieldName = "SupportSynchronous";
            supportSynchronousColumn.HeaderText = "SupportSynchronous";
            supportSynchronousColumn.IsAutoGenerated = true;
            supportSynchronousColumn.UniqueName = "SupportSynchronous";
            supportSynchronousColumn.Width = 145;
            //
            // supportNonSynchronousColumn
            //
            supportNonSynchronousColumn.DataType = typeof(bool);
            supportNonSynchronousColumn.FieldAlias = "SupportNonSynchronous";
            supportNonSynchronousColumn.FieldName = "SupportNonSynchronous";
            supportNonSynchronousColumn.HeaderText = "SupportNonSynchronous";
            supportNonSynchronousColumn.IsAutoGenerated = true;
            supportNonSynchronousColumn.UniqueName = "SupportNonSynchronous";
            supportNonSynchronousColumn.Width = 168;
            //
            // supportInternalUVLOColumn
            //
            supportInternalUVLOColumn.DataType = typeof(bool);
            supportInternalUVLOColumn.FieldAlias = "SupportInternalUVLO";
            supportInternalUVLOColumn.FieldName = "SupportInternalUVLO";
            supportInternalUVLOColumn.HeaderText = "SupportInternalUVLO";
            supportInternalUVLOColumn.IsAutoGenerated = true;
            supportInternalUVLOColumn.UniqueName = "SupportInternalUVLO";
            supportInternalUVLOColumn.Width = 148;
            //
            // supportExternalUVLOColumn
            //
            supportExternalUVLOColumn.DataType = typeof(bool);
            supportExternalUVLOColumn.FieldAlias = "SupportExternalUVLO";
            supportExternalUVLOColumn.FieldName = "SupportExternalUVLO";
            supportExternalUVLOColumn.HeaderText = "SupportExternalUVLO";
            supportExternalUVLOColumn.IsAutoGenerated = true;
            supportExternalUVLOColumn.UniqueName = "SupportExternalUVLO";
            supportExternalUVLOColumn.Width = 150;
            //
            // minGainMarginColumn
            //
            minGainMarginColumn.DataType = typeof(decimal);
            minGainMarginColumn.DecimalPlaces = 4;
            minGainMarginColumn.FieldAlias = "MinGainMargin";
            minGainMarginColumn.FieldName = "MinGainMargin";
            minGainMarginFilter.FieldName = "MinGainMargin";
            minGainMarginParameter.Name = "@FilterEditor1";
            minGainMarginFilter.Parameters.Add(minGainMarginParameter);
            minGainMarginPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate16 = new Telerik.WinControls.Data.FilterPredicate[] { minGainMarginPredicate };
            minGainMarginFilter.Predicates.AddRange(filterPredicate16);
            minGainMarginColumn.Filter = minGainMarginFilter;
            minGainMarginColumn.HeaderText = "MinGainMargin";
            minGainMarginColumn.IsAutoGenerated = true;
            minGainMarginColumn.UniqueName = "MinGainMargin";
            minGainMarginColumn.Width = 110;
            //
            // maxGainMarginColumn
            //
            maxGainMarginColumn.DataType = typeof(decimal);
            maxGainMarginColumn.DecimalPlaces = 4;
            maxGainMarginColumn.FieldAlias = "MaxGainMargin";
            maxGainMarginColumn.FieldName = "MaxGainMargin";
            maxGainMarginFilter.FieldName = "MaxGainMargin";
            maxGainMarginParameter.Name = "@FilterEditor1";
            maxGainMarginFilter.Parameters.Add(maxGainMarginParameter);
            maxGainMarginPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate17 = new Telerik.WinControls.Data.FilterPredicate[] { maxGainMarginPredicate };
            maxGainMarginFilter.Predicates.AddRange(filterPredicate17);
            maxGainMarginColumn.Filter = maxGainMarginFilter;
            maxGainMarginColumn.HeaderText = "MaxGainMargin";
            maxGainMarginColumn.IsAutoGenerated = true;
            maxGainMarginColumn.UniqueName = "MaxGainMargin";
            maxGainMarginColumn.Width = 113;
            //
            // minPhaseMarginColumn
            //
            minPhaseMarginColumn.DataType = typeof(decimal);
            minPhaseMarginColumn.DecimalPlaces = 4;
            minPhaseMarginColumn.FieldAlias = "MinPhaseMargin";
            minPhaseMarginColumn.FieldName = "MinPhaseMargin";
            minPhaseMarginFilter.FieldName = "MinPhaseMargin";
            minPhaseMarginParameter.Name = "@FilterEditor1";
            minPhaseMarginFilter.Parameters.Add(minPhaseMarginParameter);
            minPhaseMarginPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate18 = new Telerik.WinControls.Data.FilterPredicate[] { minPhaseMarginPredicate };
            minPhaseMarginFilter.Predicates.AddRange(filterPredicate18);
            minPhaseMarginColumn.Filter = minPhaseMarginFilter;
            minPhaseMarginColumn.HeaderText = "MinPhaseMargin";
            minPhaseMarginColumn.IsAutoGenerated = true;
            minPhaseMarginColumn.UniqueName = "MinPhaseMargin";
            minPhaseMarginColumn.Width = 119;
            //
            // maxPhaseMarginColumn
            //
            maxPhaseMarginColumn.DataType = typeof(decimal);
            maxPhaseMarginColumn.DecimalPlaces = 4;
            maxPhaseMarginColumn.FieldAlias = "MaxPhaseMargin";
            maxPhaseMarginColumn.FieldName = "MaxPhaseMargin";
            maxPhaseMarginFilter.FieldName = "MaxPhaseMargin";
            maxPhaseMarginParameter.Name = "@FilterEditor1";
            maxPhaseMarginFilter.Parameters.Add(maxPhaseMarginParameter);
            maxPhaseMarginPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate19 = new Telerik.WinControls.Data.FilterPredicate[] { maxPhaseMarginPredicate };
            maxPhaseMarginFilter.Predicates.AddRange(filterPredicate19);
            maxPhaseMarginColumn.Filter = maxPhaseMarginFilter;
            maxPhaseMarginColumn.HeaderText = "MaxPhaseMargin";
            maxPhaseMarginColumn.IsAutoGenerated = true;
            maxPhaseMarginColumn.UniqueName = "MaxPhaseMargin";
            maxPhaseMarginColumn.Width = 122;
            //
            // minCrossOverFreqColumn
            //
            minCrossOverFreqColumn.DataType = typeof(decimal);
            minCrossOverFreqColumn.DecimalPlaces = 4;
            minCrossOverFreqColumn.FieldAlias = "MinCrossOverFreq";
            minCrossOverFreqColumn.FieldName = "MinCrossOverFreq";
            minCrossOverFreqFilter.FieldName = "MinCrossOverFreq";
            minCrossOverFreqParameter.Name = "@FilterEditor1";
            minCrossOverFreqFilter.Parameters.Add(minCrossOverFreqParameter);
            minCrossOverFreqPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate20 = new Telerik.WinControls.Data.FilterPredicate[] { minCrossOverFreqPredicate };
            minCrossOverFreqFilter.Predicates.AddRange(filterPredicate20);
            minCrossOverFreqColumn.Filter = minCrossOverFreqFilter;
            minCrossOverFreqColumn.HeaderText = "MinCrossOverFreq";
            minCrossOverFreqColumn.IsAutoGenerated = true;
            minCrossOverFreqColumn.UniqueName = "MinCrossOverFreq";
            minCrossOverFreqColumn.Width = 130;
            //
            // maxCrossOverFreqColumn
            //
            maxCrossOverFreqColumn.DataType = typeof(decimal);
            maxCrossOverFreqColumn.DecimalPlaces = 4;
            maxCrossOverFreqColumn.FieldAlias = "MaxCrossOverFreq";
            maxCrossOverFreqColumn.FieldName = "MaxCrossOverFreq";
            maxCrossOverFreqFilter.FieldName = "MaxCrossOverFreq";
            maxCrossOverFreqParameter.Name = "@FilterEditor1";
            maxCrossOverFreqFilter.Parameters.Add(maxCrossOverFreqParameter);
            maxCrossOverFreqPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate21 = new Telerik.WinControls.Data.FilterPredicate[] { maxCrossOverFreqPredicate };
            maxCrossOverFreqFilter.Predicates.AddRange(filterPredicate21);
            maxCrossOverFreqColumn.Filter = maxCrossOverFreqFilter;
            maxCrossOverFreqColumn.HeaderText = "MaxCrossOverFreq";
            maxCrossOverFreqColumn.IsAutoGenerated = true;
            maxCrossOverFreqColumn.UniqueName = "MaxCrossOverFreq";
            maxCrossOverFreqColumn.Width = 133;
            //
            // maxOutRippleVoltageColumn
            //
            maxOutRippleVoltageColumn.DataType = typeof(decimal);
            maxOutRippleVoltageColumn.DecimalPlaces = 4;
            maxOutRippleVoltageColumn.FieldAlias = "MaxOutRippleVoltage";
            maxOutRippleVoltageColumn.FieldName = "MaxOutRippleVoltage";
            maxOutRippleVoltageFilter.FieldName = "MaxOutRippleVoltage";
            maxOutRippleVoltageParameter.Name = "@FilterEditor1";
            maxOutRippleVoltageFilter.Parameters.Add(maxOutRippleVoltageParameter);
            maxOutRippleVoltagePredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate22 = new Telerik.WinControls.Data.FilterPredicate[] { maxOutRippleVoltagePredicate };
            maxOutRippleVoltageFilter.Predicates.AddRange(filterPredicate22);
            maxOutRippleVoltageColumn.Filter = maxOutRippleVoltageFilter;
            maxOutRippleVoltageColumn.HeaderText = "MaxOutRippleVoltage";
            maxOutRippleVoltageColumn.IsAutoGenerated = true;
            maxOutRippleVoltageColumn.UniqueName = "MaxOutRippleVoltage";
            maxOutRippleVoltageColumn.Width = 149;
            //
            // minOutRippleVoltageColumn
            //
            minOutRippleVoltageColumn.DataType = typeof(decimal);
            minOutRippleVoltageColumn.DecimalPlaces = 4;
            minOutRippleVoltageColumn.FieldAlias = "MinOutRippleVoltage";
            minOutRippleVoltageColumn.FieldName = "MinOutRippleVoltage";
            minOutRippleVoltageFilter.FieldName = "MinOutRippleVoltage";
            minOutRippleVoltageParameter.Name = "@FilterEditor1";
            minOutRippleVoltageFilter.Parameters.Add(minOutRippleVoltageParameter);
            minOutRippleVoltagePredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate23 = new Telerik.WinControls.Data.FilterPredicate[] { minOutRippleVoltagePredicate };
            minOutRippleVoltageFilter.Predicates.AddRange(filterPredicate23);
            minOutRippleVoltageColumn.Filter = minOutRippleVoltageFilter;
            minOutRippleVoltageColumn.HeaderText = "MinOutRippleVoltage";
            minOutRippleVoltageColumn.IsAutoGenerated = true;
            minOutRippleVoltageColumn.UniqueName = "MinOutRippleVoltage";
            minOutRippleVoltageColumn.Width = 146;
            //
            // maxInRippleVoltageColumn
            //
            maxInRippleVoltageColumn.DataType = typeof(decimal);
            maxInRippleVoltageColumn.DecimalPlaces = 4;
            maxInRippleVoltageColumn.FieldAlias = "MaxInRippleVoltage";
            maxInRippleVoltageColumn.FieldName = "MaxInRippleVoltage";
            maxInRippleVoltageFilter.FieldName = "MaxInRippleVoltage";
            maxInRippleVoltageParameter.Name = "@FilterEditor1";
            maxInRippleVoltageFilter.Parameters.Add(maxInRippleVoltageParameter);
            maxInRippleVoltagePredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate24 = new Telerik.WinControls.Data.FilterPredicate[] { maxInRippleVoltagePredicate };
            maxInRippleVoltageFilter.Predicates.AddRange(filterPredicate24);
            maxInRippleVoltageColumn.Filter = maxInRippleVoltageFilter;
            maxInRippleVoltageColumn.HeaderText = "MaxInRippleVoltage";
            maxInRippleVoltageColumn.IsAutoGenerated = true;
            maxInRippleVoltageColumn.UniqueName = "MaxInRippleVoltage";
            maxInRippleVoltageColumn.Width = 140;
            //
            // minInRippleVoltageColumn
            //
            minInRippleVoltageColumn.DataType = typeof(decimal);
            minInRippleVoltageColumn.DecimalPlaces = 4;
            minInRippleVoltageColumn.FieldAlias = "MinInRippleVoltage";
            minInRippleVoltageColumn.FieldName = "MinInRippleVoltage";
            minInRippleVoltageFilter.FieldName = "MinInRippleVoltage";
            minInRippleVoltageParameter.Name = "@FilterEditor1";
            minInRippleVoltageFilter.Parameters.Add(minInRippleVoltageParameter);
            minInRippleVoltagePredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate25 = new Telerik.WinControls.Data.FilterPredicate[] { minInRippleVoltagePredicate };
            minInRippleVoltageFilter.Predicates.AddRange(filterPredicate25);
            minInRippleVoltageColumn.Filter = minInRippleVoltageFilter;
            minInRippleVoltageColumn.HeaderText = "MinInRippleVoltage";
            minInRippleVoltageColumn.IsAutoGenerated = true;
            minInRippleVoltageColumn.UniqueName = "MinInRippleVoltage";
            minInRippleVoltageColumn.Width = 137;
            //
            // packageNameColumn
            //
            packageNameColumn.FieldAlias = "PackageName";
            packageNameColumn.FieldName = "PackageName";
            packageNameColumn.HeaderText = "PackageName";
            packageNameColumn.IsAutoGenerated = true;
            packageNameColumn.UniqueName = "PackageName";
            packageNameColumn.Width = 106;
            //
            // packageAreaColumn
            //
            packageAreaColumn.DataType = typeof(short);
            packageAreaColumn.DecimalPlaces = 4;
            packageAreaColumn.FieldAlias = "PackageArea";
            packageAreaColumn.FieldName = "PackageArea";
            packageAreaFilter.FieldName = "PackageArea";
            packageAreaParameter.Name = "@FilterEditor1";
            packageAreaFilter.Parameters.Add(packageAreaParameter);
            packageAreaPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate26 = new Telerik.WinControls.Data.FilterPredicate[] { packageAreaPredicate };
            packageAreaFilter.Predicates.AddRange(filterPredicate26);
            packageAreaColumn.Filter = packageAreaFilter;
            packageAreaColumn.HeaderText = "PackageArea";
            packageAreaColumn.IsAutoGenerated = true;
            packageAreaColumn.ReadOnly = true;
            packageAreaColumn.UniqueName = "PackageArea";
            packageAreaColumn.Width = 98;
            //
            // packageHeightColumn
            //
            packageHeightColumn.DataType = typeof(short);
            packageHeightColumn.DecimalPlaces = 4;
            packageHeightColumn.FieldAlias = "PackageHeight";
            packageHeightColumn.FieldName = "PackageHeight";
            packageHeightFilter.FieldName = "PackageHeight";
            packageHeightParameter.Name = "@FilterEditor1";
            packageHeightFilter.Parameters.Add(packageHeightParameter);
            packageHeightPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate27 = new Telerik.WinControls.Data.FilterPredicate[] { packageHeightPredicate };
            packageHeightFilter.Predicates.AddRange(filterPredicate27);
            packageHeightColumn.Filter = packageHeightFilter;
            packageHeightColumn.HeaderText = "PackageHeight";
            packageHeightColumn.IsAutoGenerated = true;
            packageHeightColumn.ReadOnly = true;
            packageHeightColumn.UniqueName = "PackageHeight";
            packageHeightColumn.Width = 110;
            //
            // packagePinCountColumn
            //
            packagePinCountColumn.DataType = typeof(byte);
            packagePinCountColumn.DecimalPlaces = 4;
            packagePinCountColumn.FieldAlias = "PackagePinCount";
            packagePinCountColumn.FieldName = "PackagePinCount";
            packagePinCountFilter.FieldName = "PackagePinCount";
            packagePinCountParameter.Name = "@FilterEditor1";
            packagePinCountFilter.Parameters.Add(packagePinCountParameter);
            packagePinCountPredicate.Values.Add("@FilterEditor1");
            Telerik.WinControls.Data.FilterPredicate[] filterPredicate28 = new Telerik.WinControls.Data.FilterPredicate[] { packagePinCountPredicate };
            packagePinCountFilter.Predicates.AddRange(filterPredicate28);
            packagePinCountColumn.Filter = packagePinCountFilter;
            packagePinCountColumn.HeaderText = "PackagePinCount";
            packagePinCountColumn.IsAutoGenerated = true;
            packagePinCountColumn.UniqueName = "PackagePinCount";
            packagePinCountColumn.Width = 124;
            //
            // controllerFamilyTypeNameColumn
            //
            controllerFamilyTypeNameColumn.FieldAlias = "ControllerFamilyTypeName";
            controllerFamilyTypeNameColumn.FieldName = "ControllerFamilyTypeName";
            controllerFamilyTypeNameColumn.HeaderText = "ControllerFamilyTypeName";
            controllerFamilyTypeNameColumn.IsAutoGenerated = true;
            controllerFamilyTypeNameColumn.UniqueName = "ControllerFamilyTypeName";
            controllerFamilyTypeNameColumn.Width = 181;
            //
            // controllerControlMethodTypeNameColumn
            //
            controllerControlMethodTypeNameColumn.FieldAlias = "ControllerControlMethodTypeName";
            controllerControlMethodTypeNameColumn.FieldName = "ControllerControlMethodTypeName";
            controllerControlMethodTypeNameColumn.HeaderText = "ControllerControlMethodTypeName";
            controllerControlMethodTypeNameColumn.IsAutoGenerated = true;
            controllerControlMethodTypeNameColumn.UniqueName = "ControllerControlMethodTypeName";
            controllerControlMethodTypeNameColumn.Width = 230;
            //
            // topologyIDColumn
            //
            topologyIDColumn.FieldAlias = "TopologyID";
            topologyIDColumn.FieldName = "TopologyID";
            topologyIDColumn.HeaderText = "TopologyID";
            topologyIDColumn.IsAutoGenerated = false;
            topologyIDColumn.IsVisible = false;
            topologyIDColumn.UniqueName = "TopologyID";
            topologyIDColumn.VisibleInColumnChooser = false;
            //
            // elementGUIDColumn
            //
            elementGUIDColumn.FieldAlias = "column0";
            elementGUIDColumn.FieldName = "ElementGUID";
            elementGUIDColumn.HeaderText = "ElementGUID";
            elementGUIDColumn.IsAutoGenerated = false;
            elementGUIDColumn.UniqueName = "ElementGUID";
            //
            // numberOfPhasesColumn
            //
            numberOfPhasesColumn.FieldAlias = "NumberOfPhases";
            numberOfPhasesColumn.FieldName = "NumberOfPhases";
            numberOfPhasesColumn.HeaderText = "NumberOfPhases";
            numberOfPhasesColumn.IsAutoGenerated = false;
            numberOfPhasesColumn.IsVisible = false;
            numberOfPhasesColumn.UniqueName = "NumberOfPhases";
            //
            // radGridView_AI
            //
            radGridView_AI.MasterGridViewTemplate.Columns.Add(elementPartNumberColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(elementSimpleDescriptionColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(numberOfOutputsColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(voutMaxColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(voutMinColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(ioutMaxColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(ioutMinColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(vinMinColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(vinMaxColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(vrefColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(defaultSwitchingFreqColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(minSwitchingFreqColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(maxSwitchingFreqColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(controllerApplicationTypeNameColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(supportExternalSoftStartColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(supportInternalSoftStartColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(internalSoftStartTimeMinColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(internalSoftStartTimeMaxColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(externalSoftStartTimeMaxColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(externalSoftStartTimeMinColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(supportSynchronousColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(supportNonSynchronousColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(supportInternalUVLOColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(supportExternalUVLOColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(minGainMarginColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(maxGainMarginColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(minPhaseMarginColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(maxPhaseMarginColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(minCrossOverFreqColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(maxCrossOverFreqColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(maxOutRippleVoltageColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(minOutRippleVoltageColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(maxInRippleVoltageColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(minInRippleVoltageColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(packageNameColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(packageAreaColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(packageHeightColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(packagePinCountColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(controllerFamilyTypeNameColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(controllerControlMethodTypeNameColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(topologyIDColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(elementGUIDColumn);
            radGridView_AI.MasterGridViewTemplate.Columns.Add(numberOfPhasesColumn);
            // 
            // radGridView_AI.MasterGridViewTemplate
            // 
            radGridView_AI.MasterGridViewTemplate.DataMember = "ControllerView";
            radGridView_AI.MasterGridViewTemplate.DataSource = controllerDataSetBindingSource;
            radGridView_AI.MasterGridViewTemplate.EnableFiltering = true;
            radGridView_AI.MasterGridViewTemplate.EnableGrouping = false;
            radGridView_AI.MasterGridViewTemplate.ShowGroupedColumns = true;
            radGridView_AI.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            radGridView_AI.Name = "radGridView_AI";
            radGridView_AI.ReadOnly = true;
            radGridView_AI.RightToLeft = System.Windows.Forms.RightToLeft.No;
            radGridView_AI.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            radGridView_AI.ShowGroupPanel = false;
            radGridView_AI.Size = new System.Drawing.Size(560, 408);
            radGridView_AI.StandardTab = true;
            radGridView_AI.TabIndex = 10;
            radGridView_AI.TabStop = false;
            radGridView_AI.Text = "radGridViewPreview";
            radGridView_AI.ThemeName = "Telerik_NDW";
            radGridView_AI.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView_AI_CellDoubleClick);
            radGridView_AI.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView_AI_CellClick);
            // 
            // radLabel_AI_NoData
            // 
            radLabel_AI_NoData.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radLabel_AI_NoData.Location = new System.Drawing.Point(155, 52);
            radLabel_AI_NoData.Name = "radLabel_AI_NoData";
            radLabel_AI_NoData.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            radLabel_AI_NoData.Size = new System.Drawing.Size(7, 20);
            radLabel_AI_NoData.TabIndex = 84;
            radLabel_AI_NoData.TabStop = false;
            radLabel_AI_NoData.Text = " ";
            radLabel_AI_NoData.Visible = false;
            //
            // tabItem_PartNumber
            //
            this.tabItem_PartNumber.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem_PartNumber.BackColor = System.Drawing.Color.Empty;
            this.tabItem_PartNumber.CanFocus = true;
            this.tabItem_PartNumber.Class = "TabItem";
            this.tabItem_PartNumber.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem_PartNumber.ContentPanel.CausesValidation = true;
            this.tabItem_PartNumber.ContentPanel.Controls.Add(this.radLabel_PN_DevicePartNumber);
            this.tabItem_PartNumber.ContentPanel.Controls.Add(this.groupBox1);
            this.tabItem_PartNumber.ContentPanel.Controls.Add(this.radButton_PN_DesignNow);
            this.tabItem_PartNumber.ContentPanel.Controls.Add(this.radGridView_PN_ChooseDevice);
            this.tabItem_PartNumber.ContentPanel.Controls.Add(this.radLabel18);
            this.tabItem_PartNumber.ContentPanel.Controls.Add(this.radLabel17);
            this.tabItem_PartNumber.ContentPanel.Controls.Add(this.radLabel15);
            this.tabItem_PartNumber.ContentPanel.Controls.Add(this.radLabel16);
            this.tabItem_PartNumber.ContentPanel.Font = new System.Drawing.Font("Calibri", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.tabItem_PartNumber.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabItem_PartNumber.ForeColor = System.Drawing.Color.Empty;
            this.tabItem_PartNumber.Image = global::SwitcherProDT.Properties.Resources.switcherpro_toolbar_new_design_partnumber;
            this.tabItem_PartNumber.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem_PartNumber.Name = "tabItem_PartNumber";
            this.tabItem_PartNumber.StretchHorizontally = false;
            this.tabItem_PartNumber.Text = "Part Number";
            this.tabItem_PartNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem_PartNumber.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem_PartNumber.Click += new System.EventHandler(this.tabItem_PartNumber_Click);
            //
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241))))); 
            this.groupBox1.Controls.Add(this.panel_PN_Output2);
            this.groupBox1.Controls.Add(this.radTextBox_PN_DesignName);
            this.groupBox1.Controls.Add(this.radLabel22);
            this.groupBox1.Location = new System.Drawing.Point(512, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(397, 455);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            //
            // panel_PN_Output2
            //
            this.panel_PN_Output2.Controls.Add(this.panelMode);
            this.panel_PN_Output2.Controls.Add(this.panel_PN_Input);
            this.panel_PN_Output2.Controls.Add(this.panel_PN_Output);
            this.panel_PN_Output2.Controls.Add(this.panel_PN_Output2b);
            this.panel_PN_Output2.Controls.Add(this.panel2);
            this.panel_PN_Output2.Controls.Add(this.panel1);
            this.panel_PN_Output2.Location = new System.Drawing.Point(8, 47);
            this.panel_PN_Output2.Name = "panel_PN_Output2";
            this.panel_PN_Output2.Size = new System.Drawing.Size(380, 417);
            this.panel_PN_Output2.TabIndex = 5;
            //
            // panelMode
            // 
            this.panelMode.Controls.Add(this.radLabel_PN_Mode);
            this.panelMode.Controls.Add(this.panel5);
            this.panelMode.Location = new System.Drawing.Point(3, 3);
            this.panelMode.Name = "panelMode";
            this.panelMode.Size = new System.Drawing.Size(351, 34);
            this.panelMode.TabIndex = 0;
            this.panelMode.Visible = false;
            // 
            // radLabel_PN_Mode
            // 
            this.radLabel_PN_Mode.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_Mode.Location = new System.Drawing.Point(5, 10);
            this.radLabel_PN_Mode.Name = "radLabel_PN_Mode";
            this.radLabel_PN_Mode.Size = new System.Drawing.Size(43, 20);
            this.radLabel_PN_Mode.TabIndex = 14;
            this.radLabel_PN_Mode.TabStop = false;
            this.radLabel_PN_Mode.Text = "Mode:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radRadioButton_PN_DualPhase);
            this.panel5.Controls.Add(this.radRadioButton_PN_DualOutPut);
            this.panel5.Location = new System.Drawing.Point(54, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(255, 25);
            this.panel5.TabIndex = 23;
            // 
            // radRadioButton_PN_DualPhase
            // 
            this.radRadioButton_PN_DualPhase.AccessibleName = "radRadioButton_PN_DualPhase";
            this.radRadioButton_PN_DualPhase.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRadioButton_PN_DualPhase.IsChecked = false;
            this.radRadioButton_PN_DualPhase.Location = new System.Drawing.Point(8, 3);
            this.radRadioButton_PN_DualPhase.Name = "radRadioButton_PN_DualPhase";
            this.radRadioButton_PN_DualPhase.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton_PN_DualPhase.Size = new System.Drawing.Size(81, 20);
            this.radRadioButton_PN_DualPhase.TabIndex = 24;
            this.radRadioButton_PN_DualPhase.Text = "Dual Phase";
            this.radRadioButton_PN_DualPhase.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radRadioButton_PN_DualPhase.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButton_PN_DualPhase_ToggleStateChanged);
            // 
            // radRadioButton_PN_DualOutPut
            // 
            this.radRadioButton_PN_DualOutPut.AccessibleName = "radRadioButton_PN_DualOutPut";
            this.radRadioButton_PN_DualOutPut.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRadioButton_PN_DualOutPut.IsChecked = false;
            this.radRadioButton_PN_DualOutPut.Location = new System.Drawing.Point(131, 3);
            this.radRadioButton_PN_DualOutPut.Name = "radRadioButton_PN_DualOutPut";
            this.radRadioButton_PN_DualOutPut.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton_PN_DualOutPut.Size = new System.Drawing.Size(88, 20);
            this.radRadioButton_PN_DualOutPut.TabIndex = 25;
            this.radRadioButton_PN_DualOutPut.Text = "Dual Output";
            this.radRadioButton_PN_DualOutPut.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radRadioButton_PN_DualOutPut.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButton_PN_DualOutPut_ToggleStateChanged);
            // 
            // panel_PN_Input
            // 
            this.panel_PN_Input.Controls.Add(this.radButton_PN_TM);
            this.panel_PN_Input.Controls.Add(this.radLabel34);
            this.panel_PN_Input.Controls.Add(this.radTextBox_PN_TM);
            this.panel_PN_Input.Controls.Add(this.radLabel33);
            this.panel_PN_Input.Controls.Add(this.radLabel_PN_VinMaxRange);
            this.panel_PN_Input.Controls.Add(this.radLabel_PN_VinMinRange);
            this.panel_PN_Input.Controls.Add(this.radLabel_PN_VinMax);
            this.panel_PN_Input.Controls.Add(this.radLabel_PN_VinMin);
            this.panel_PN_Input.Controls.Add(this.radTextBox_PN_VinMax);
            this.panel_PN_Input.Controls.Add(this.radLabel62);
            this.panel_PN_Input.Controls.Add(this.radTextBox_PN_VinMin);
            this.panel_PN_Input.Controls.Add(this.radLabel100);
            this.panel_PN_Input.Controls.Add(this.radLabel_PN_Input);
            this.panel_PN_Input.Location = new System.Drawing.Point(3, 43);
            this.panel_PN_Input.Name = "panel_PN_Input";
            this.panel_PN_Input.Size = new System.Drawing.Size(380, 85);
            this.panel_PN_Input.TabIndex = 20;
            // 
            // radButton_PN_TM
            // 
            this.radButton_PN_TM.Location = new System.Drawing.Point(179, -1);
            this.radButton_PN_TM.Name = "radButton_PN_TM";
            this.radButton_PN_TM.Size = new System.Drawing.Size(114, 26);
            this.radButton_PN_TM.TabIndex = 19;
            this.radButton_PN_TM.Text = "Click PN in grid";
            this.radButton_PN_TM.UseVisualStyleBackColor = true;
            this.radButton_PN_TM.Click += new System.EventHandler(this.radButton_PN_TM_Click);
            // 
            // radLabel34
            // 
            this.radLabel34.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel34.ForeColor = System.Drawing.Color.Red;
            this.radLabel34.Location = new System.Drawing.Point(299, 57);
            this.radLabel34.Name = "radLabel34";
            this.radLabel34.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel34.Size = new System.Drawing.Size(14, 20);
            this.radLabel34.TabIndex = 29;
            this.radLabel34.TabStop = false;
            this.radLabel34.Text = "*";
            // 
            // radTextBox_PN_TM
            // 
            this.radTextBox_PN_TM.Location = new System.Drawing.Point(74, 3);
            this.radTextBox_PN_TM.Name = "radTextBox_PN_TM";
            this.radTextBox_PN_TM.Size = new System.Drawing.Size(100, 26);
            this.radTextBox_PN_TM.TabIndex = 7;
            // 
            // radLabel33
            // 
            this.radLabel33.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel33.ForeColor = System.Drawing.Color.Red;
            this.radLabel33.Location = new System.Drawing.Point(299, 29);
            this.radLabel33.Name = "radLabel33";
            this.radLabel33.RootElement.ForeColor = System.Drawing.Color.Red;
            this.radLabel33.Size = new System.Drawing.Size(14, 20);
            this.radLabel33.TabIndex = 29;
            this.radLabel33.TabStop = false;
            this.radLabel33.Text = "*";
            // 
            // radLabel_PN_VinMaxRange
            // 
            this.radLabel_PN_VinMaxRange.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_VinMaxRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel_PN_VinMaxRange.Location = new System.Drawing.Point(107, 56);
            this.radLabel_PN_VinMaxRange.Name = "radLabel_PN_VinMaxRange";
            this.radLabel_PN_VinMaxRange.Size = new System.Drawing.Size(7, 20);
            this.radLabel_PN_VinMaxRange.TabIndex = 5;
            this.radLabel_PN_VinMaxRange.TabStop = false;
            this.radLabel_PN_VinMaxRange.Text = " ";
            // 
            // radLabel_PN_VinMinRange
            // 
            this.radLabel_PN_VinMinRange.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_VinMinRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radLabel_PN_VinMinRange.Location = new System.Drawing.Point(107, 28);
            this.radLabel_PN_VinMinRange.Name = "radLabel_PN_VinMinRange";
            this.radLabel_PN_VinMinRange.Size = new System.Drawing.Size(7, 20);
            this.radLabel_PN_VinMinRange.TabIndex = 2;
            this.radLabel_PN_VinMinRange.TabStop = false;
            this.radLabel_PN_VinMinRange.Text = " ";
            // 
            // radLabel_PN_VinMax
            // 
            this.radLabel_PN_VinMax.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_PN_VinMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_VinMax.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_VinMax.Location = new System.Drawing.Point(314, 57);
            this.radLabel_PN_VinMax.Name = "radLabel_PN_VinMax";
            this.radLabel_PN_VinMax.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_VinMax.Size = new System.Drawing.Size(62, 20);
            this.radLabel_PN_VinMax.TabIndex = 26;
            this.radLabel_PN_VinMax.TabStop = false;
            this.radLabel_PN_VinMax.Text = "Required!";
            this.radLabel_PN_VinMax.Visible = false;
            // 
            // radLabel_PN_VinMin
            // 
            this.radLabel_PN_VinMin.BackColor = System.Drawing.Color.OrangeRed;
            this.radLabel_PN_VinMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel_PN_VinMin.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_VinMin.Location = new System.Drawing.Point(314, 29);
            this.radLabel_PN_VinMin.Name = "radLabel_PN_VinMin";
            this.radLabel_PN_VinMin.RootElement.ForeColor = System.Drawing.Color.Yellow;
            this.radLabel_PN_VinMin.Size = new System.Drawing.Size(62, 20);
            this.radLabel_PN_VinMin.TabIndex = 23;
            this.radLabel_PN_VinMin.TabStop = false;
            this.radLabel_PN_VinMin.Text = "Required!";
            this.radLabel_PN_VinMin.Visible = false;
            // 
            // radTextBox_PN_VinMax
            // 
            this.radTextBox_PN_VinMax.AccessibleName = "radTextBox_PN_VinMax";
            this.radTextBox_PN_VinMax.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_PN_VinMax.Location = new System.Drawing.Point(234, 56);
            this.radTextBox_PN_VinMax.Name = "radTextBox_PN_VinMax";
            this.radTextBox_PN_VinMax.Size = new System.Drawing.Size(63, 23);
            this.radTextBox_PN_VinMax.TabIndex = 9;
            // 
            // radLabel62
            // 
            this.radLabel62.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel62.Location = new System.Drawing.Point(25, 56);
            this.radLabel62.Name = "radLabel62";
            this.radLabel62.Size = new System.Drawing.Size(74, 20);
            this.radLabel62.TabIndex = 24;
            this.radLabel62.TabStop = false;
            this.radLabel62.Text = "Vin Max (V):";
            // 
            // radTextBox_PN_VinMin
            // 
            this.radTextBox_PN_VinMin.AccessibleName = "radTextBox_PN_VinMin";
            this.radTextBox_PN_VinMin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox_PN_VinMin.Location = new System.Drawing.Point(234, 28);
            this.radTextBox_PN_VinMin.Name = "radTextBox_PN_VinMin";
            this.radTextBox_PN_VinMin.Size = new System.Drawing.Size(63, 23);
            this.radTextBox_PN_VinMin.TabIndex = 8;
            // 
            // radLabel100
            // 
            this.radLabel100.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel100.Location = new System.Drawing.Point(25, 28);
            this.radLabel100.Name = "radLabel100";
            this.radLabel100.Size = new System.Drawing.Size(71, 20);
            this.radLabel100.TabIndex = 21;
            this.radLabel100.TabStop = false;
            this.radLabel100.Text = "Vin Min (V):";
        }
    }
}
