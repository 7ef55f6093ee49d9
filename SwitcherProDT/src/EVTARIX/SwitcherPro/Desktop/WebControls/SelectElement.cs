/*
 * Opens the dialog that edits one element socket of a design and returns its DialogResult. The
 * constructor stores the design, position, socket type and element type. ShowSelection either
 * sends compensation sockets straight to a compensation page, or loads the socket's row from the
 * database, replaces the socket type with the stored one, and picks a label form or a selection
 * form for the element type. The capacitor, diode, inductor and MOSFET forms are kept as single
 * instances in the HttpRuntime cache under fixed keys, so later calls reuse them and refill them
 * through AssignValues.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop.Global;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.Desktop.WebControls
{
    public class SelectElement
    {
        /// <summary>
        /// Cache keys for the four reused selection forms; each getter reads and writes only its
        /// own key.
        /// </summary>
        string CAPACITORSELECTIONFORM = "CAPACITORSELECTIONFORM";
        string DIODESELECTIONFORM = "DIODESELECTIONFORM";
        string INDUCTORSELECTIONFORM = "INDUCTORSELECTIONFORM";
        string MOSFETSELECTIONFORM = "MOSFETSELECTIONFORM";

        private int DesignID;
        private int Position;
        private int SocketTypeID;
        private int _elementType;

        public SelectElement(int DesignID, int ElementPosition, int SocketType, int ElementType)
        {
            EVTARIX.SwitcherPro.Desktop.Global.InputValidation.SetEnglishOnly();

            this.DesignID = DesignID;
            this.Position = ElementPosition;
            this.SocketTypeID = SocketType;
            this._elementType = ElementType;
        }

        /// <summary>
        /// Returns Cancel when no socket row exists, and the dialog's own result for compensation,
        /// label and Normal sockets. Every other socket type, both snubber types included, gets
        /// Ignore.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowSelection()
        {
            // The constructor's socket type decides only whether the compensation branch is taken;
            // for every other socket it is replaced by the stored value below.
            SocketTypes st = (SocketTypes)SocketTypeID;
            ElementTypes et = default(ElementTypes);

            // Only value and elementName can keep these defaults, when the row holds nulls; the
            // row overwrites every other field before any form is built.
            string partNumber = "";
            string manuafacturerName = "";
            string value = "";
            string elementName = "";
            byte quantity = 0;
            bool isElementLocked = false;
            Guid? elementGUID = null;
            bool HasAccess = false;
            bool isVisible = false;
            string package = "";
            string area = "";

            // Compensation sockets skip the socket row lookup: the position is mapped to a channel
            // number, which is all the compensation page receives.
            if (st == SocketTypes.Compensation)
            {
                //Get the channel number from design socket info
                int psID = Position;
                DesignEngine de = new DesignEngine();
                int channelNumber = 0;
                channelNumber = de.GetChannelNumFromElementPosition(DesignID, psID);

                Form form;
                form = new ChangeCompensationPage(channelNumber);

                form.ShowDialog();
                // Reads the form's DialogResult after ShowDialog has returned, which is the same
                // value ShowDialog gave back.
                return ((SelectElementControl.ChangeCompensationPage)form).DialogResult;
            }


            // Get socket info
            EVTARIX.SwitcherPro.DataSets.DesignSocketInformationDataSetTableAdapters.DesignSocketInformationTableAdapter DesignSocketInformationAdapter = new EVTARIX.SwitcherPro.DataSets.DesignSocketInformationDataSetTableAdapters.DesignSocketInformationTableAdapter();
            DesignSocketInformationDataSet.DesignSocketInformationDataTable d = new DesignSocketInformationDataSet.DesignSocketInformationDataTable();
            // Looks up the stored socket by design and position; if several rows match, only the
            // first is used.
            d = DesignSocketInformationAdapter.GetDataByDesignIDAndElementPosition(DesignID, Position);

            // With no row for this position there is nothing to edit, so the caller gets Cancel
            // and no form opens.
            if (d.Rows.Count < 1)
            { return DialogResult.Cancel; }
            else
            {
                //Sort through the ones we need
                DesignSocketInformationDataSet.DesignSocketInformationRow s = d[0];
                st = (SocketTypes)s.SocketTypeID;
                // The field takes the stored socket type as well, so the SocketTypeID passed to
                // every form comes from the database, not from the constructor.
                SocketTypeID = s.SocketTypeID;
                et = (ElementTypes)s.ElementType;
                string designName = s.DesignName;
                
                partNumber = s.ElementPartNumber;
                manuafacturerName = s.ManufacturerName;
                if (!s.IsElementValueNull())
                {
                    // Formatted with the invariant culture so the decimal separator is always a
                    // dot, for example 4.7E-06 rather than 4,7E-06, whatever the user's locale.
                    value = ((double)s.ElementValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                if (!s.IsNull("ElementName"))
                {
                    elementName = s.ElementName;
                }
                quantity = s.Quantity;
                isElementLocked = s.IsElementLocked;
                elementGUID = s.ElementGUID;
                // The row's IsReadOnly flag is what each form receives as HasAccess.
                HasAccess = s.IsReadOnly;
                isVisible = s.IsVisible;
                // The unit is appended without a space, so an area of 12.5 becomes "12.5mm²".
                area = s.Area.ToString(System.Globalization.CultureInfo.InvariantCulture) + "mm²";
                package = s.PackageName;
            }

            Form selectionForm = null;

            // Label-only sockets (the controller's own parts) get the label dialog.
            if (st == SocketTypes.OnlyLabelCanBeChanged)
            {
                // Only this branch turns the invariant value string into a display form for the
                // element type; the selection forms in the Normal branch receive the raw string.
                value = BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(value, et);                

                ChangeElementLabelForm controllerSocketForm = new ChangeElementLabelForm(DesignID, partNumber, manuafacturerName, value, area, package, (Guid)elementGUID, quantity, elementName, Position, isElementLocked, isVisible, SocketTypeID, HasAccess);
                return controllerSocketForm.ShowDialog();
            }
            else if (st == SocketTypes.Normal)
            {
                // Each element type family maps to one form; every capacitor variant, virtual and
                // empty ones included, shares the capacitor form.
                switch (et)
                {
                    case ElementTypes.Controller:
                        // The controller form is created fresh on each call, unlike the four
                        // cached forms, and takes its values through its constructor.
                        selectionForm = new SelectControllerPage(partNumber, manuafacturerName, value, quantity, DesignID, (Guid)elementGUID, Position, isElementLocked, isVisible, SocketTypeID, HasAccess, area, package, elementName);
                        break;
                    case ElementTypes.CapAluminum:
                    case ElementTypes.CapCeramic:
                    case ElementTypes.CapPolymerAluminum:
                    case ElementTypes.Electrolytic:
                    case ElementTypes.VirtualCapacitor:
                    case ElementTypes.EmptyCapacitor:
                        // The same cached instance serves every capacitor socket, so this socket's
                        // values are assigned before the form is shown.
                        selectionForm = GetSelectCapacitorFormInstance;
                        ((SelectCapacitorPage)selectionForm).AssignValues(partNumber, manuafacturerName, value, quantity, DesignID, (Guid)elementGUID, Position, isElementLocked, isVisible, SocketTypeID, HasAccess, area, package, elementName);                        
                        break;
                    case ElementTypes.Diode:
                        selectionForm = GetSelectDiodePageInstance;
                        ((SelectDiodePage)selectionForm).AssignValues(partNumber, manuafacturerName, value, quantity, DesignID, (Guid)elementGUID, Position, isElementLocked, isVisible, SocketTypeID, HasAccess, area, package, elementName);
                        break;
                    case ElementTypes.Inductor:
                        selectionForm = GetSelectInductorPageInstance;
                        ((SelectInductorPage)selectionForm).AssignValues(partNumber, manuafacturerName, value, quantity, DesignID, (Guid)elementGUID, Position, isElementLocked, isVisible, SocketTypeID, HasAccess, area, package, elementName);
                        break;
                    case ElementTypes.MosFET:
                        selectionForm = GetSelectMosfetPageInstance;
                        ((SelectMosfetPage)selectionForm).AssignValues(partNumber, manuafacturerName, value, quantity, DesignID, (Guid)elementGUID, Position, isElementLocked, isVisible, SocketTypeID, HasAccess, area, package, elementName);
                        break;
                    default:
                        // Any other element type on a Normal socket throws instead of returning a
                        // result.
                        throw new Exception("Element Type Not Handled");
                }

                DialogResult result = selectionForm.ShowDialog();
                return result;
            }
            else if (st == SocketTypes.SnubberResistor || st == SocketTypes.SnubberCapacitor)
            {
                string redirectString = "~/WebControls/SelectElementControl/SnubberControlPage.aspx?" +
                    "DesignID=" + DesignID +
                    "&ElementValue=" + value +
                    "&ElementGUID=" + elementGUID +
                    "&ElementPosition=" + Position +
                    "&Quantity=" + quantity +
                    "&ElementName=" + elementName +
                    "&isElementLocked=" + isElementLocked +
                    "&isVisible=" + isVisible +
                    "&isReadOnly=" + HasAccess;
            }

            // Socket types that open no dialog end here with Ignore, which differs from the Cancel
            // returned for a missing socket row.
            return DialogResult.Ignore;
        }

        /// <summary>
        /// Returns the capacitor form stored in the application-wide HttpRuntime cache, and creates
        /// and inserts it on first use. Insert without expiry arguments uses the cache defaults, so
        /// the entry can be evicted, and a new form is then built on the next call.
        /// </summary>
        private SelectCapacitorPage GetSelectCapacitorFormInstance
        {
            get
            {
                if (System.Web.HttpRuntime.Cache[CAPACITORSELECTIONFORM] != null)
                {
                    return (SelectCapacitorPage)HttpRuntime.Cache[CAPACITORSELECTIONFORM];
                }
                else
                {
                    SelectCapacitorPage newForm = new SelectCapacitorPage();
                    HttpRuntime.Cache.Insert(CAPACITORSELECTIONFORM, newForm);
                    return newForm;
                }
            }
        }

        /// <summary>
        /// Same lookup-or-create pattern as the capacitor getter, under the diode key.
        /// </summary>
        private SelectDiodePage GetSelectDiodePageInstance
        {
            get
            {
                if (System.Web.HttpRuntime.Cache[DIODESELECTIONFORM] != null)
                {
                    return (SelectDiodePage)HttpRuntime.Cache[DIODESELECTIONFORM];
                }
                else
                {
                    SelectDiodePage newForm = new SelectDiodePage();
                    HttpRuntime.Cache.Insert(DIODESELECTIONFORM, newForm);
                    return newForm;
                }
            }
        }

        /// <summary>
        /// Same lookup-or-create pattern, under the inductor key.
        /// </summary>
        private SelectInductorPage GetSelectInductorPageInstance
        {
            get
            {
                if (System.Web.HttpRuntime.Cache[INDUCTORSELECTIONFORM] != null)
                {
                    return (SelectInductorPage)HttpRuntime.Cache[INDUCTORSELECTIONFORM];
                }
                else
                {
                    SelectInductorPage newForm = new SelectInductorPage();
                    HttpRuntime.Cache.Insert(INDUCTORSELECTIONFORM, newForm);
                    return newForm;
                }
            }
        }

        /// <summary>
        /// Same lookup-or-create pattern, under the MOSFET key.
        /// </summary>
        private SelectMosfetPage GetSelectMosfetPageInstance
        {
            get
            {
                if (System.Web.HttpRuntime.Cache[MOSFETSELECTIONFORM] != null)
                {
                    return (SelectMosfetPage)HttpRuntime.Cache[MOSFETSELECTIONFORM];
                }
                else
                {
                    // Stored before returning so the next MOSFET socket reuses this instance and
                    // whatever state it holds.
                    SelectMosfetPage newForm = new SelectMosfetPage();
                    HttpRuntime.Cache.Insert(MOSFETSELECTIONFORM, newForm);
                    return newForm;
                }
            }
        }
    }
}
