/*
 * Defines the roles an element can fill in a design, stored as int with every value written out.
 * RoleNotDefined is 0, and the other members run without gaps from 1 to 102. Because each number
 * is explicit, adding a member does not move the others. Renumbering an existing member would
 * change what any int converted back to a role means. Several roles have a counterpart ending in
 * 2, such as Inductor2 and MosfetHighSide2, placed at higher values instead of beside the
 * original.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Elements are associated with design roles.
    /// </summary>
    public enum ElementRoles : int
    {
        /// <summary>
        /// Not defined
        /// </summary>
        RoleNotDefined = 0,

        Controller = 1,

        Inductor = 2,

        CapacitorOutBulk = 3,

        CapacitorOutBulkExtra = 4,

        CapacitorOutHighFreq = 5,

        CapacitorInBulk = 6,

        CapacitorInHighFreq = 7,

        MosFETHighSide = 8,

        MosFETLowSide = 9,

        DiodeRectifier = 10,

        DiodePreBias = 11,

        ResistorCompTopDivider = 12,

        ResistorCompBotDivider = 13,

        ResistorCompR5 = 14,

        ResistorCompR3 = 15,

        CapacitorCompC6 = 16,

        CapacitorCompC7 = 17,

        CapacitorCompC8 = 18,

        CapacitorBoot = 19,

        CapacitorVdd = 20,

        CapacitorVBias = 21,

        CapacitorSlowStart = 22,

        ResistorTiming = 23,

        Option1 = 24,

        CapacitorSnubber = 25,

        ResistorSnubber = 26,

        ResistorGateTop = 27,

        ResistorGateBot = 28,

        ResistorCurrentLimit = 29,

        CapacitorDividerFeedbackTop = 30,

        CapacitorDividerFeedbackBot = 31,

        ResistorSwitchNode = 32,

        ResistorUVLOTopDivider = 33,

        ResistorUVLOBotDivider = 34,

        ResistorSlowStart = 35,

        ResistorSYNC = 36,

        CapacitorCurrentLimit = 37,

        CapacitorByPass = 38,

        CapacitorByPassExtra = 39,

        //used in Boost Topology
        ResistorBoost = 40,

        //used in Boost Topology
        CapacitorBoost = 41,

        //Diode Pairs with Hysteresis
        DiodeHysteresis = 42,

        /// <summary>
        /// CapacitorHysteresis and ResistorHysteresis sit next to DiodeHysteresis, at 43 and 44.
        /// </summary>
        CapacitorHysteresis = 43,

        ResistorHysteresis = 44,

        ResistorLBITopDivider = 45,

        ResistorLBIBotDivider = 46,

        ResistorENABLEPullUp = 47,

        CapacitorVINAFilter = 48,

        CapacitorFeedForward = 49,

        CapacitorTiming = 50,

        CapacitorCurrentSense = 51,

        ResistorCurrentSense = 52,

        ResistorCurrentSenseFilter = 53,

        ResistorOutputSenseBottom = 54,

        ResistorOutputSenseTop = 55,

        ResistorPowerGood = 56,

        ResistorVddFilter = 57,

        CapacitorVddFilter = 58,

        ResistorCompExtraR = 59,

        CapacitorCompExtraC = 60,

        /// <summary>
        /// ElementTypes has its own CustomLabel member with the value 17. A CustomLabel role of 61
        /// therefore cannot be cast across to the element type or back.
        /// </summary>
        CustomLabel = 61, //prod release 3.5.  adding to synchronize between versions 3.7 and 3.5

        DiodeSnubber = 62,

        DiodeBoost = 63,

        ResistorTh1 = 64,
        
        ResistorTh2 = 65,

        ResistorTh3 = 66,
        
        CapacitorOvth1 = 67,
        
        CapacitorOvth2 = 68,

        CapacitorIn = 69,

        ResistorSlew = 70,

        ResistorRst = 71,

        CapacitorDelay = 72,

        CapacitorCompExC = 73,

        ResistorRSTTopDivider = 74,

        ResistorRSTBotDivider = 75,

        ResistorCurrentLimitBot2 = 76,

        CapacitorVShare = 77,

        ResistorPhaseSelect = 78,

        CapacitorCurrentSense2 = 79,

        ResistorPowerGood2 = 80,

        /// <summary>
        /// Spelled Mosfet here, while MosFETHighSide at 8 is spelled MosFET. This difference
        /// matters to any case-sensitive lookup by member name.
        /// </summary>
        MosfetHighSide2 = 81,

        MosfetLowSide2 = 82,

        ResistorGSNS = 83,

        CapacitorSnubber2 = 84,

        Inductor2 = 85,

        ResistorCurrentSense2 = 86,

        ResistorSnubber2 = 87,

        CapacitorInHighFreq2 = 88,

        ResistorDIFFO = 89,

        ResistorBoot = 90,

        ResistorBoot2 = 91,

        CapacitorOptional1 = 92,

        CapacitorOptional2 = 93,

        CapacitorOptional3 = 94,

        CapacitorOptional4 = 95,
        
        CapacitorOptional5 = 96,

        ResistorByPass = 97,

        DiodeExtra1 = 98,

        DiodeExtra2 = 99,

        ResistorCSRT = 100,

        CapacitorCSRT = 101,

        /// <summary>
        /// ResistorCurrentLimitBot, at 102, comes after ResistorCurrentLimitBot2 at 76, so a suffix
        /// tells nothing about order. It is the highest value, and the trailing comma lets a new
        /// role be appended after it.
        /// </summary>
        ResistorCurrentLimitBot = 102,
    }
}
