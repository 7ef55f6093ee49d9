/*
 * Collects filter clauses into one string and joins each clause after the first with " and ", so
 * the result reads as a conjunction of conditions.
 */
using System.Text;

namespace EVTARIX.SwitcherPro.DataSets.Utilities
{
    internal class CustomStringBuilder
    {
        private StringBuilder sb;

        internal CustomStringBuilder()
        {
            sb = new StringBuilder();
        }

        internal void Append(string filter)
        {
            if (sb.ToString() == "" || sb.ToString() == string.Empty)
            {
                sb.Append(filter);
                return;
            }
            // For example, appending "A=1" and then "B=2" gives "A=1 and B=2".
            sb.Append(" and " + filter);
        }

        internal string ToString()
        {
            return sb.ToString();
        }
    }
}
