namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// The type name is spelled "Stye"; renaming it changes every reference.
    /// </summary>
    public enum SchematicLabelStye
    {
        BlueBold,
        BlackNormal
    }
}
