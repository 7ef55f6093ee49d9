/*
 * Keeps one process-wide flag that any code can read or set to record whether an update was
 * detected.
 */
namespace SwitcherPro.Global
{
    public class autoUpdaterFlags
    {
        /// <summary>
        /// Static, so one value is shared by all callers; it stays false until something sets it.
        /// </summary>
        private static bool _isUpdateDetected;
        public static bool IsUpdateDetected
        {
            get
            {
                return _isUpdateDetected;
            }
            set
            {
                _isUpdateDetected = value;
            }
        }
    }
}
