/*
 * Defines the kinds of library, the results of connecting to a library database, and how a library
 * file's format version relates to the running code.
 */
namespace MelviDor.PartsLibrary
{
    public enum LibraryType
    {
        NotSet = 0,
        SystemPartsLibrary = 1,
        TIVendorpartsLibrary = 2,
        UserPartsLibrary = 3
    }

    public enum LibraryConnectionStatus
    {
        DataBaseDoesNotExist = 0,
        CannotOpenDatabase = 1,
        ConnectedToTheDatabase = 2,
        IncompatibleLibrary=3,
        NotYetConnected = 4
    }

    public enum LibraryFileFormatCompatibilityStatus
    {
        Unknown = 0,
        CurrentReadWrite = 1,
        OlderReadWrite=2,
        NewerReadWrite = 3,
        OlderUnSupported=4,
        NewerUnSupported=5,
        // The names the desktop's library tree checks for a writable library.
        CreatedNewLibrary = CurrentReadWrite,
        /// <summary>
        /// Each alias shares its number with a member above, so CreatedNewLibrary and
        /// CurrentReadWrite (both 1) compare equal, and a check against either name matches the
        /// same status.
        /// </summary>
        UpdatedNewLibrary = OlderReadWrite,
        AddedExtension = NewerReadWrite
    }
}
