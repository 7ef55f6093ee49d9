namespace MelviDor.Desktop.AppStarter
{
    using System;

  /// <summary>
  /// Custom exception that is thrown when a configuration file is missing.
  /// </summary>
  [Serializable]
  public class ConfigFileMissingException : ApplicationException
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConfigFileMissingException"/> class.
    /// </summary>
    public ConfigFileMissingException(string message, Exception innerException): base(message, innerException)
    {
      
    }
  }
}
