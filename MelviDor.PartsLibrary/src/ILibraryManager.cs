/*
 * Gives the library manager and the library paths ordered by preference level.
 */
using System.Collections.Generic;

namespace MelviDor.PartsLibrary
{
    internal interface ILibraryManager
    {
        LibraryManager LibraryManger { get;}

        List<string> GetLibraryPathOrderedByPreferenceLevels();
    }
}
