/*
 * Makes the generated core element dataset available under the DataSets namespace as an empty
 * subclass, adding no members of its own.
 */
using EVTARIX.SwitcherPro.DataSets.Core.ElementDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.Utilities;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;
using System.Web;

namespace EVTARIX.SwitcherPro.DataSets
{
    public class ElementDataSet : EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet
    {

    }
}
