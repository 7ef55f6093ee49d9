/*
 * Configures one buck-converter design family on top of DesignSWIFT: the constructor plugs in its
 * output-capacitor, gate-voltage and message behaviors, and the position members tie each element
 * role to one fixed socket position, reference designator and socket type. Compensation work runs
 * in two passes that share the bottom divider socket's IsNeeded flag:
 * CalculateSpecForCompensationSelection either clears that flag or writes divider targets, and
 * SelectCompensationComponents then fills both divider sockets from that flag and those targets.
 * The schematic hooks run later still and decide what to draw by whether the top divider socket
 * holds an empty component. The inductor step post-processes the base class's result.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.DataSets.Core;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    public class DesignTPS542xFamily : DesignSWIFT
    {
        #region Constructor
        public DesignTPS542xFamily()
        {
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorFixedCompTPS542x();
            GateVoltageBehaviorHighSide = new GateVoltageIsFixed(8);
            GateVoltageBehaviorLowSide = new GateVoltageNotAvailable();
            CustomMessagesBehavior = new CustomMessagesTPS542x();
        }
        #endregion
        #region Position Arrays
        /// <summary>
        /// Each designator's value equals the matching ElementPositions value, so casting a
        /// position number to this enum gives its designator name, for example 3 gives C3 and 7
        /// gives C2.
        /// </summary>
        public enum DefaultRefDes
        {
            U1 = (int)ElementPositions.Controller,
            C1 = (int)ElementPositions.CapInputBulk,
            C9 = (int)ElementPositions.CapInputHighFreq,
            C3 = (int)ElementPositions.CapBoot,
            D1 = (int)ElementPositions.DiodeRectifier,
            L1 = (int)ElementPositions.Inductor,
            C10 = (int)ElementPositions.CapOutputHighFreq,
            C2 = (int)ElementPositions.CapOutputBulk,
            R1 = (int)ElementPositions.ResDividerOutputTop,
            R2 = (int)ElementPositions.ResDividerOutputBottom
        }
        /// <summary>
        /// Members take the implicit values 0 to 9 in declared order, and these numbers are the
        /// socket positions used throughout the class.
        /// </summary>
        public enum ElementPositions
        {
            Controller,
            CapInputBulk,
            CapInputHighFreq,
            CapBoot,
            DiodeRectifier,
            Inductor,
            CapOutputHighFreq,
            CapOutputBulk,
            ResDividerOutputTop,
            ResDividerOutputBottom
        }
        /// <summary>
        /// ChannelNum is not used, so every channel gets the same position for a role. For example
        /// Inductor gives 5, and any role not listed gives -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int Pos = -1;

            switch (Role)
            {
                case ElementRoles.Controller:
                    Pos = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    Pos = (int)ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    Pos = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.CapacitorBoot:
                    Pos = (int)ElementPositions.CapBoot;
                    break;
                case ElementRoles.DiodeRectifier:
                    Pos = (int)ElementPositions.DiodeRectifier;
                    break;
                case ElementRoles.Inductor:
                    Pos = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    Pos = (int)ElementPositions.CapOutputHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    Pos = (int)ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    Pos = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    Pos = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                default:
                    Pos = -1;
                    break;
            }

            return Pos;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole. A number outside 0 to 9, such as 10 or -1, reaches the
        /// default branch and yields RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions p;
            ElementRoles Role;

            try
            {
                p = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            Role = ElementRoles.RoleNotDefined;
            switch (p)
            {
                case ElementPositions.CapBoot:
                    Role = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapInputBulk:
                    Role = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    Role = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    Role = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    Role = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.Controller:
                    Role = ElementRoles.Controller;
                    break;
                case ElementPositions.DiodeRectifier:
                    Role = ElementRoles.DiodeRectifier;
                    break;
                case ElementPositions.Inductor:
                    Role = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    Role = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    Role = ElementRoles.ResistorCompTopDivider;
                    break;
                default:
                    Role = ElementRoles.RoleNotDefined;
                    break;
            }

            return Role;
        }

        public override string GetDefaultRefDesByPosition(int Position)
        {
            string RefDes;

            // The check compares the integer against the values of DefaultRefDes, so 3 gives "C3"
            // while 10 gives "NoRefDes".
            if (Enum.IsDefined((typeof(DefaultRefDes)), Position))
            {
                RefDes = ((DefaultRefDes)Position).ToString();
            }
            else
            {
                RefDes = "NoRefDes";
            }

            return RefDes;
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // Returns the ten ElementPositions values in ascending order, 0 to 9.
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the controller socket is read-only; every other number, in range or not, gives
        /// false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool Read = false;
            switch ((ElementPositions)Pos)
            {
                case ElementPositions.Controller:
                    Read = true;
                    break;
                default:
                    Read = false;
                    break;
            }

            return Read;
        }
        #endregion
        #region Get Part Data
        /// <summary>
        /// The boot capacitor only allows its label to change, and the two divider positions get
        /// their own socket types. Every other number, including ones outside 0 to 9, falls to
        /// Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions p;
            SocketTypes Type;

            try
            {
                p = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            Type = SocketTypes.NotDefined;
            switch (p)
            {
                case ElementPositions.CapBoot:
                    Type = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    Type = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    Type = SocketTypes.Compensation;
                    break;
                default:
                    Type = SocketTypes.Normal;
                    break;
            }

            return Type;
        }
        #endregion
        #region Design spec calculation functions

        /// <summary>
        /// The exclusive window means only 1.21 &lt; Vout &lt; 1.25 skips the divider. Vout 1.23
        /// returns early with the bottom socket marked not needed and no targets written, while
        /// Vout 1.25 sets the flag back to true and computes targets.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
		{
            DesignInputChannel theSpec = theInputsSpec.GetChannel(ChannelNum);
            // Only divider is needed for TPS542x
            // If Compensation resistor (usually) is 0 Ohm then don't show anything here
            if ((theSpec.Vout > 1.21) && (theSpec.Vout < 1.25))
            {
                // SelectCompensationComponents reads this flag to decide whether to place empty
                // resistors instead of searching for parts.
                this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider).Target.IsNeeded = false;
                return new OperationResult(true, "\nCompensation Calculation Complete - no divider needed.");
            }
            else
            {
                //Force this job
                this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider).Target.IsNeeded = true;
            }

            // Calculate Divider 
            // Get valid Val combo from the chip
            Double VFB, R1;
            // The two out values written here become the ValueMax targets below: the first goes to
            // the top divider socket and the second to the bottom one.
            SetVoltageDividerValues(ChannelNum, out VFB, out R1);

            // And then based on settings
            // Vo -> Resistor 1
            Socket r1theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            r1theSocket.Target.ValueMax = VFB;
            // Both divider resistors get the same limits: 0.0625 W maximum wattage and 1%
            // tolerance.
            r1theSocket.Target.WattageMax = 0.0625;
            r1theSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
            // VFB -> Resistor 2 
            Socket r2theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            r2theSocket.Target.ValueMax = R1;
            r2theSocket.Target.WattageMax = 0.0625;
            r2theSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;

            OperationResult theResult = new OperationResult(true, "\nCompensation Calculation Complete.");
            return theResult;
        }

        /// <summary>
        /// Must run after CalculateSpecForCompensationSelection, because it reads the IsNeeded flag
        /// and the ValueMax and WattageMax targets that method stores in the divider sockets.
        /// </summary>
        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            OperationResult theResult = new OperationResult(true, "Compensation Components Selection Started.");
            if (!Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider).Target.IsNeeded)
            {
                // The same empty-resistor instance goes into both divider sockets. The schematic
                // hooks later detect this through isEmpty on the top socket.
                Resistor Rselected = new Resistor();
                Rselected.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                Rselected.Quantity = 1;
                // No divider is needed for VFB = 1.21 to 1.25 V components
                // If Compensation resistor (usually) is 0 Ohm then don't show anything here
                Channels.setSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider, Rselected);
                Channels.setSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider, Rselected);
            }
            else
            {
                ToleranceSpecifications Tolerance = ToleranceSpecifications.OnePercent;
                OperationResult theOperationResults;
                Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                // The tolerance is fixed at 1% here rather than read back from the socket target.
                theOperationResults = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompTopDivider, theSocket.Target.ValueMax, theSocket.Target.WattageMax, Tolerance);
                if (!theOperationResults.Success)
                {
                    theResult.AddToUserMessage("Couldn't select and R1 Resistor from the Database.");
                    // On failure the step's result is merged into the running result and the
                    // bottom resistor is not attempted.
                    theResult = theResult + theOperationResults;
                    return theResult;
                }

                // The running result is replaced by the bottom selection's result, so the final
                // message below is appended to that object.
                theResult = SelectResistorForDividerBottom(ChannelNum, theInputSpec);
                if (!theResult.Success)
                {
                    theResult.AddToUserMessage("Couldn't select and R2 Resistor from the Database.");
                    theResult = theResult + theOperationResults;
                    return theResult;
                }
            }

            theResult.AddToUserMessage("Compensation Components Selected.");

            return theResult;
        }

        /// <summary>
        /// Picks the bottom divider from the targets stored in its socket, always at 1% tolerance.
        /// </summary>
        protected override OperationResult SelectResistorForDividerBottom(int ChannelNum, DesignInput theInputSpec)
        { 
            OperationResult theResult;
            Socket DividerBottom = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            theResult = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompBotDivider, DividerBottom.Target.ValueMax, DividerBottom.Target.WattageMax, ToleranceSpecifications.OnePercent);
            return theResult;
        }
        #endregion

        #region Analysis function definitions
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            // Returns the constant 25 whatever VinMax and VinMin are.
            return 25;
        }
        protected override double AnalysisCalculateSoftStartMin()
        {
            // Both soft-start bounds come straight from _Controller, so a controller part must be
            // in place before analysis runs.
            return _Controller.SoftStartInternalTimeMin;
        }
        protected override double AnalysisCalculateSoftStartMax()
        {
            return _Controller.SoftStartInternalTimeMax;
        }
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            // For example, a BiasCurrent of 0.003 at Vin 12 gives 0.036.
            return _Controller.BiasCurrent * Vin;
        }
        #endregion
        #region SchematicCover update functions

        //Calculate Inductor spec for selection
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNumber, DesignPreference thePrefs)
        {
            OperationResult theResult;

            // The socket is fetched before the base call, which writes its Target; ValueMin is
            // then read from that same target.
            Socket InductorSocket = Channels.getSocket(ChannelNumber, ElementRoles.Inductor);

            //Calculate
            theResult = base.CalculateInductorSpecsForInductorSelection(theInputSpec, ChannelNumber, thePrefs);

            //Check
            if (theResult.Success == false)
            {
                // On failure the base result is returned untouched, with no adjustment and no
                // ValueMax override.
                return theResult;
            }

            //Adjust Inductor spec to keep the cap values smaller
            Double newInductorValue = InductorSocket.Target.ValueMin;
            //Skip update if Vout>=6V or large values
            if (!(theInputSpec.GetChannel(0).Vout >= 6) && !(newInductorValue >= 0.0001))
            {
                //If <=2V, Adjust inductor value = up by 2x
                // so that the user gets a closer (smaller) next available standard inductor value. 
                if (theInputSpec.GetChannel(0).Vout <= 2)
                {
                    // Doubling moves the value up, and FindClosest then snaps to the nearest
                    // standard part. For example, 4.7e-6 becomes 9.4e-6 before snapping.
                    newInductorValue = newInductorValue * 2;
                    newInductorValue = DesignCalculations.FindStandardValueInductor(newInductorValue, StandardValueOptions.FindClosest);
                }
                else// Use a linear factor that falls from 2 to 1 as Vout rises:
                {
                    Double m, b, vout;
                    // m = 2.5 - 0.25 * Vout, so Vout 2 gives 2.0, Vout 4 gives 1.5 and Vout 6
                    // gives 1.0. Because this branch only sees 2 < Vout < 6, the factor stays
                    // between 1 and 2. At Vout 3.3, m is 1.675, so 10e-6 becomes 16.75e-6 before
                    // FindLarger rounds it up.
                    b = -0.25; m = 2.5;
                    // Vout is read from channel 0, not from ChannelNumber, both here and in the
                    // two conditions above.
                    vout = theInputSpec.GetChannel(0).Vout;
                    m = b * vout + m;
                    newInductorValue = newInductorValue * m;
                    newInductorValue = DesignCalculations.FindStandardValueInductor(newInductorValue, StandardValueOptions.FindLarger);
                }
            }
            // When the adjustment is skipped, this writes back the base value unchanged.
            InductorSocket.Target.ValueMin = newInductorValue;
            // Whatever maximum the base calculation set is replaced by the controller's
            // InductanceMax.
            InductorSocket.Target.ValueMax = _Controller.InductanceMax;

            //TPS542x Override value from CalculateInductorSpecsForInductorSelection
            theResult.AddToUserMessage("Inductor Value Adjusted to = " + Formatter.ConvertToUserFriendlyValue(newInductorValue.ToString(System.Globalization.CultureInfo.InvariantCulture), ElementTypes.Inductor) + " to keep cap value smaller.");
            // The adjusted-value message is added on every successful path, including when no
            // adjustment took place.
            return theResult;
        }
        #endregion
        #region Special Handles on Schematic

        /// <summary>
        /// Only channel 0 is checked. An empty top divider component means
        /// SelectCompensationComponents placed empty resistors, so handles for both divider
        /// resistors are removed.
        /// </summary>
        protected override void SchematicAddRemoveSpecialHandles()
        {
            //Remove Compensation and Bottom Feedback divider handles if not used
            Socket There = Channels.getSocket(0, ElementRoles.ResistorCompTopDivider);
            if (There != null)
            {
                if (There.Component.isEmpty())
                {
                    SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorCompTopDivider);
                    SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);

                }
            }

        }
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            //Remove Compensation and Bottom Feedback divider pictures and labels if not used
            Socket There = Channels.getSocket(0, ElementRoles.ResistorCompTopDivider);
            // The top socket is dereferenced without a null check here, so channel 0 must have a
            // top divider socket.
            if (There.Component.isEmpty())
            {
                // With no divider, a single "ImageNoDivider" picture replaces the labels and
                // pictures of both divider resistors.
                SchematicElementsAddNewPicture("ImageNoDivider");
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompTopDivider);
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompBotDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompTopDivider);
            }
            else
            {
                // With a divider, separate R1 and R2 pictures are added.
                SchematicElementsAddNewPicture("ImageR1");
                SchematicElementsAddNewPicture("ImageR2");
            }
        }

#endregion

    }
}
