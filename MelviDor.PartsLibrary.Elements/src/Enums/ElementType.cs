namespace MelviDor.PartsLibrary.Elements.Enums
{
    /// <summary>
    /// Values of the Elements.ElementType column of a parts library.
    /// </summary>
    public enum ElementType : byte
    {
        INDUCTOR = 2,
        MOSFET = 4,
        DIODE = 5,
        CAPACITOR = 9,
        CAPACITOR_OSCON = 16
    }
}
