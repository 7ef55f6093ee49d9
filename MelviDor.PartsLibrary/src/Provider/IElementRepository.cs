/*
 * Declares lookups for generic elements, each returning a list, plus four get-only Guid
 * properties.
 */
using System;
using System.Collections.Generic;
using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    public interface IElementRepository
    {
        List<Element> GetDataByPartNumber(string PartNumber);
        /// <summary>
        /// The lookup by identifier is a GetData overload, not a GetDataByID method as in the other
        /// repositories.
        /// </summary>
        List<Element> GetData(Guid GUID);
        List<Element> GetData();
        List<Element> GetDataByElementType(int ElementTypeID);
        Guid EmptyResistor { get; }
        Guid EmptyCapacitor { get; }
        Guid OptionalLine { get; }
        Guid OpenResistor { get; }
    }
}
