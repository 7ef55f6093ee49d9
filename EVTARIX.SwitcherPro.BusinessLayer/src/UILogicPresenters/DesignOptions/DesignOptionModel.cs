/*
 * Holds the options a user enters for a design as plain get/set properties over private fields:
 * name, output and phase counts, input and output voltage and current limits, validity and
 * auto-pick flags, change status and controller ID. Nothing here computes or checks a value; every
 * setter stores what it is given, so a VinMin above VinMax is kept as is.
 */
using System;
namespace EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions
{
    public class DesignOptionModel
    {
        private string designName;
        /// <summary>
        /// Starts at 0 until a caller sets it.
        /// </summary>
        private int numberOfOutputs;
        /// <summary>
        /// Starts at 1 rather than 0, so a model whose phase count is never set reports one phase.
        /// </summary>
        private int numberOfPhases = 1;
        private double userInputVinMin;
        private double userInputVinMax;
        private double userInputVoutMax;
        private double userInputIoutMax;
        /// <summary>
        /// Second-output limits; nothing here links them to NumberOfOutputs, so they are stored
        /// even when only one output is set.
        /// </summary>
        private double userInputVout2Max;
        private double userInputIout2Max;
        private bool isUserInputValid;
        private bool isAutoComponentPickActive;
        /// <summary>
        /// Stores the value read and written by the DesignChangeStatus property.
        /// </summary>
        private DesignChangeStatus isOnlyDesignNameChanged;
        private Guid controllerGUID;

        public Guid ControllerGUID
        {
            get { return controllerGUID; }
            set { controllerGUID = value; }
        }

        public DesignChangeStatus DesignChangeStatus
        {
            get { return isOnlyDesignNameChanged; }
            set { isOnlyDesignNameChanged = value; }
        }

        public bool IsUserInputValid
        {
            get { return isUserInputValid; }
            set { isUserInputValid = value; }
        }

        public bool IsAutoComponentPickActive
        {
            get { return isAutoComponentPickActive; }
            set { isAutoComponentPickActive = value; }
        }
        public double UserInputVinMin
        {
            get { return userInputVinMin; }
            set { userInputVinMin = value; }
        }

        public double UserInputVinMax
        {
            get { return userInputVinMax; }
            set { userInputVinMax = value; }
        }

        public double UserInputVoutMax
        {
            get { return userInputVoutMax; }
            set { userInputVoutMax = value; }
        }

        public double UserInputIoutMax
        {
            get { return userInputIoutMax; }
            set { userInputIoutMax = value; }
        }

        public double UserInputVout2Max
        {
            get { return userInputVout2Max; }
            set { userInputVout2Max = value; }
        }

        public double UserInputIout2Max
        {
            get { return userInputIout2Max; }
            set { userInputIout2Max = value; }
        }

        public string DesignName
        {
            get { return designName; }
            set { designName = value; }
        }
        public int NumberOfOutputs
        {
            get { return numberOfOutputs; }
            set { numberOfOutputs = value; }
        }
        public int NumberOfPhases
        {
            get { return numberOfPhases; }
            set { numberOfPhases = value; }
        }
    }
}
