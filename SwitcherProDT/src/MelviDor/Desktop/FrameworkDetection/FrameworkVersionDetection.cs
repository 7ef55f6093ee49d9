using System;

namespace MelviDor.Desktop.FrameworkDetection
{
    public enum FrameworkVersion
    {
        Version35
    }

    /// <summary>
    /// Tells whether a .NET Framework version and which of its service packs the program can use.
    /// The answer comes from the runtime the program runs on: a runtime at or past the version's
    /// common language runtime carries the version with its last service pack.
    /// </summary>
    public static class FrameworkVersionDetection
    {
        public static bool IsInstalled(FrameworkVersion frameworkVersion)
        {
            return Environment.Version >= RuntimeVersion(frameworkVersion);
        }

        /// <summary>
        /// The service pack level available, or -1 when the version is not installed.
        /// </summary>
        public static int GetServicePackLevel(FrameworkVersion frameworkVersion)
        {
            if (!IsInstalled(frameworkVersion))
                return -1;
            switch (frameworkVersion)
            {
                case FrameworkVersion.Version35:
                    return 1;
                default:
                    return 0;
            }
        }

        private static Version RuntimeVersion(FrameworkVersion frameworkVersion)
        {
            switch (frameworkVersion)
            {
                case FrameworkVersion.Version35:
                    return new Version(2, 0, 50727);
                default:
                    throw new ArgumentOutOfRangeException("frameworkVersion");
            }
        }
    }
}
