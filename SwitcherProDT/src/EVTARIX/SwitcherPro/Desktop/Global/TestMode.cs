/*
 * A process-wide static flag, false until set, readable and writable from anywhere.
 */
namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class TestMode
    {
        private static bool _isTestMode = false;
        public static bool IsTestMode
        {
            get { return _isTestMode; }
            set { _isTestMode = value; }
        }
    }
}
