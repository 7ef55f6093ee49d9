using EVTARIX.SwitcherPro.BusinessLayer.Constants;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.ReadOnlyQueries4TableAdapters;
using EVTARIX.SwitcherPro.DataSets.SETableAdaptersFULL;
using EVTARIX.SwitcherPro.DataSets.TableAdapters;
using EVTARIX.SwitcherPro.DataSets.UserEMIDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    
}
