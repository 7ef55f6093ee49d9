/*
 * Presenter behind the design-options form that rebuilds the selected design from the user's
 * edited voltages and currents. UpdateDesign clones the stored spec and overwrites its channel
 * values with the form values. It then creates a design through DesignEngine, either by automatic
 * component pick or by re-designing from the selected design id. On success it marks the old
 * design for deletion and points the profile and view at the new id. On failure it sets
 * UserErrorText and returns false, leaving the profile unchanged.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions
{
    public class DesignOptionFormPresenter : IDesignOptionFormPresenter
    {
        private IDesignOptionFormView designView;
        private IProfile sp_Profile;

        public DesignOptionFormPresenter(IDesignOptionFormView designView, IProfile sp_Profile)
        {
            this.designView = designView;
            this.sp_Profile = sp_Profile;

        }
        public bool UpdateDesign()
        {

            //Creating the Design Engine Object.
            DesignEngine designEngine = new DesignEngine();

            //Creating the Preference Object.
            DesignPreference designPreference = new DesignPreference();


            //Getting the Design Specification for the particular design Id.
            DesignInputNullable Inputs = (DesignInputNullable)designEngine.GetDesignSpecFromDesign(sp_Profile.DesignIDSelected)?.Clone();

            // The ?. skips Clone when no spec exists, leaving Inputs null.
            if (Inputs == null)
            {
                designView.UserErrorText = "Design Specification could not be found";
                return false;
            }

            DesignInputChannelNullable defaultChannel = Inputs.GetChannel(0);
            DesignInputChannelNullable secondChannel;
            // Only the first two channels are edited; any further outputs keep their stored
            // values.
            if (Inputs.NumberOfOutputs > 1)
            {
                secondChannel = Inputs.GetChannel(1);
            }
            else
            {
                secondChannel = null;
            }

            defaultChannel.VinMax = designView.DesignModificationDetails.UserInputVinMax;
            defaultChannel.VinMin = designView.DesignModificationDetails.UserInputVinMin;
            defaultChannel.Vout = designView.DesignModificationDetails.UserInputVoutMax;
            defaultChannel.IoutMax = designView.DesignModificationDetails.UserInputIoutMax;
            

            if (secondChannel != null)
            {
                // Both channels take the same VinMax and VinMin, and only Vout and IoutMax differ
                // per channel.
                secondChannel.VinMax = designView.DesignModificationDetails.UserInputVinMax;
                secondChannel.VinMin = designView.DesignModificationDetails.UserInputVinMin;
                secondChannel.IoutMax = designView.DesignModificationDetails.UserInputIout2Max;
                secondChannel.Vout = designView.DesignModificationDetails.UserInputVout2Max;
            }

            //Gather other information / arguments for and create the design
            Guid controller_GUID = designView.DesignModificationDetails.ControllerGUID;
            int FolderId = sp_Profile.SelectedFolderID;
            // GetUser must hold a GUID string, otherwise the Guid constructor throws.
            Guid user = new Guid(sp_Profile.GetUser);

            //This is important for preferences
            designPreference = null;

            //Creating the Design using Design Engine.
            DesignOutput designOutput;
            // Either engine call may change FolderId through ref, and designPreference is passed
            // as null.
            if (designView.DesignModificationDetails.IsAutoComponentPickActive)
            {
                designOutput = designEngine.CreateNewDesign(designView.DesignModificationDetails.DesignName, controller_GUID, ref FolderId, user, ref Inputs, ref designPreference);
            }
            else
            {
                designOutput = designEngine.ReDesignWithNewInput(sp_Profile.DesignIDSelected, designView.DesignModificationDetails.DesignName, ref FolderId, user, Inputs, ref designPreference);
            }

            // On this path the old design is not marked and the profile keeps its previous ids.
            if (designOutput.DesignId == -1) // This means design id was not generated --> Checks for Flawed outputs
            {
                designView.UserErrorText = designOutput.AllMessagesWithPrimaryOnTop; //For primary design messages on the top
                return false;
            }

            //Updates mark for deletion field for old design.
            DesignsTableAdapter tableAdapter = new DesignsTableAdapter();
            // The old design is marked only after the new one exists, so a failed rebuild never
            // loses it.
            tableAdapter.UpdateDesignMarkForDeletion(sp_Profile.DesignIDSelected);
            
            //To refresh the tree view.
            designView.OldDesignId = sp_Profile.DesignIDSelected.ToString();
            // This stores the folder as returned by the engine call.
            sp_Profile.SelectedFolderID = FolderId;

            //updates user profile object.
            sp_Profile.DesignName = designView.DesignModificationDetails.DesignName;
            // DesignIDSelected is overwritten only after OldDesignId has captured the previous id,
            // so these lines must keep this order.
            sp_Profile.DesignIDSelected = designOutput.DesignId;
            designView.NewlyCreatedDesignID = designOutput.DesignId;

            return true;
        }
    }
}
