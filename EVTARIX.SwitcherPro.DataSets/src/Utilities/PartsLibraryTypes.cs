namespace MelviDor.Domain.PartsLibrary
{
    /// <summary>
    /// Element types of the parts the design database makes itself: 6 is the virtual (standard value) resistor.
    /// </summary>
    public enum PartsLibraryTypes
    {
        Resistor = 6
    }
}
