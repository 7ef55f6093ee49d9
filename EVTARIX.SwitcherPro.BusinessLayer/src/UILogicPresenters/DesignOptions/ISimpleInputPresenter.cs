/*
 * Declares a view that holds the text-box inputs for one or two outputs, decimal controller limits
 * and a controller Guid, and a presenter whose five methods load, classify and finalize those
 * inputs.
 */
using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions
{
    public interface ISimpleInputView
    {
        /// <summary>
        /// The voltage and current inputs come in as raw strings, unlike the decimal Controller_
        /// limits below.
        /// </summary>
        string TextBoxInputRangeVinMin { get; set; }

        string TextBoxInputRangeVinMax { get; set; }

        string TextBoxOutputRangeVout { get; set; }

        string TextBoxOutputRangeIout { get; set; }

        string TextBoxOutput2RangeVout { get; set; }

        string TextBoxOutput2RangeIout { get; set; }

        string TextBoxDesignName { get; set; }

        DesignOptionModel MyDesignOptionModel { get; set; }
        bool ChkBoxAutoComponentPickActive { get; set; }

        decimal Controller_VinMin { get; set; }
        decimal Controller_VinMax { get; set; }
        decimal Controller_VoutMin { get; set; }
        decimal Controller_VoutMax { get; set; }
        decimal Controller_IoutMax { get; set; }
        decimal Controller_IoutMin { get; set; }
        Guid Controller_GUID { get; set; }

        bool MultiVoutPanelVisibility { get; set; }

        int NumberOfOutputs { get; set; }
        int NumberOfPhases { get; set; }
        string CurrentDesignID { get; set; }
    };

   /// <summary>
   /// Every member here takes no arguments and returns void.
   /// </summary>
   public interface ISimpleInputPresenter
    {
        void LoadInitialDesignInputs();

        void SetDesignChangeStatus();

        void SetFinalUserInputs();

        void SetControllerMinAndMax();

        void SetOutput2ControlPanelVisibility();
    }
}
