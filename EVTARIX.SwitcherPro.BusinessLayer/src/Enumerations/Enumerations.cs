/*
 * Gathers the shared enumerations and constant names used across the business layer. They cover
 * component kinds and sub-kinds, controller data, design manager tree items, design state and
 * priorities, units, and loop response chart options. They also cover standard value searches and
 * tolerances. Some enums give every member a number, some start at 1, and others use default
 * numbering from 0. The int behind a member therefore depends on each enum's own start, and any
 * cast from an int has to follow it.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Enumerations
{
    /// <summary>
    /// The amplifier types.
    /// </summary>
    public enum AmplifierTypes
    {
        /// <summary>
        /// AmplifierTypes starts at 1, so default(AmplifierTypes), which is 0, matches no member.
        /// </summary>
        Operational = 1,
        Transconductance = 2
    }

    /// <summary>
    /// The Capacitor sub-types.
    /// </summary>
    public enum CapacitorSubTypes
    {
        /// <summary>
        /// Implicit numbering continues from Electrolytic = 1: Organic is 2, and so on up to
        /// Ceramic at 7.
        /// </summary>
        Electrolytic = 1,
        Organic,
        OSCON,
        POSCAP,
        Tantalum,
        NA,
        Ceramic,
        /// <summary>
        /// Aluminum jumps to 9, so 8 has no member. Class1Dielectric and Class2Dielectric continue
        /// as 10 and 11.
        /// </summary>
        Aluminum = 9,
        Class1Dielectric,
        Class2Dielectric
    }


    /// <summary>
    /// Default numbering runs from VoltageMode at 0 to Hysteretic at 3.
    /// </summary>
    public enum ControlMethods
    {
        VoltageMode,
        CurrentMode,
        Hybrid,
        Hysteretic
    }

    public enum ControllerApplicationTypes
    {
        /// <summary>
        /// NoApplicationSpecified is declared last but holds 0, so
        /// default(ControllerApplicationTypes) is NoApplicationSpecified, not PreBias.
        /// </summary>
        PreBias = 1,
        Sequencing = 2,
        DoubleDataRate = 3,
        DiscontinousMode = 4,
        BusTermination = 5,
        ExtReference = 6,
        AdjustableOutput = 7,
        TrackInput = 8,
        Simple = 9,
        Core = 10,
        NoApplicationSpecified = 0
    }

    /// <summary>
    /// Three families with default values 0, 1 and 2.
    /// </summary>
    public enum ControllerFamilies
    {
        SWIFT,
        TPS40K,
        LoPwrDC
    }

    /// <summary>
    /// Values run from 1 to 3, so a zero topology matches no member.
    /// </summary>
    public enum ControllerTopologies
    {
        Buck = 1,
        Boost = 2,
        BuckBoost = 3
    }

    /// <summary>
    /// UnsupportedDevice is 0, so a zero or uninitialized value reads as unsupported. The device
    /// members then run in order from 1 to 201 with no gaps.
    /// </summary>
    public enum ControllerTypes
    {
        UnsupportedDevice = 0,
        TPS5430 = 1,
        TPS62200 = 2,
        TPS5420 = 3,
        TPS54310 = 4,
        TPS54610 = 5,
        TPS40222 = 6,
        TPS54910 = 7,
        TPS40007 = 8,
        TPS40009 = 9,
        TPS62201 = 10,
        TPS62202 = 11,
        TPS62203 = 12,
        TPS62204 = 13,
        TPS62205 = 14,
        TPS62207 = 15,
        TPS62208 = 16,
        TPS5410 = 17,
        TPS54010 = 18,
        TPS5450 = 19,
        TPS5431 = 20,
        TPS54110 = 21,
        TPS54810 = 22,
        TPS40000 = 23,
        TPS54350 = 24,
        TPS54352 = 25,
        TPS54353 = 26,
        TPS54354 = 27,
        TPS54355 = 28,
        TPS54356 = 29,
        TPS54357 = 30,
        TPS54521 = 31,
        TPS40055 = 32,
        TPS40056 = 33,
        TPS40057 = 34,
        TPS62110 = 35,
        TPS62111 = 36,
        TPS62112 = 37,
        TPS40210 = 38,
        TPS40211 = 39,
        TPS40054 = 40,
        TPS54317 = 41,
        TPS54550 = 42,
        TPS56121 = 43,
        TPS56221 = 44,
        TPS62240 = 45,
        TPS62242 = 46,
        TPS62243 = 47,
        TPS62260 = 48,
        TPS62261 = 49,
        TPS62262 = 50,
        TPS62263 = 51,
        TPS62290 = 52,
        TPS62291 = 53,
        TPS62293 = 54,
        TPS54917 = 55,
        TPS54331 = 56,
        TPS40200 = 57,
        TPS40021 = 58,
        TPS40190 = 59,
        TPS40193 = 60,
        TPS40192 = 61,
        TPS54311 = 62,
        TPS54312 = 63,
        TPS54313 = 64,
        TPS54314 = 65,
        TPS54315 = 66,
        TPS54283 = 67,
        TPS54286 = 68,
        TPS54316 = 69,
        TPS40077 = 70,
        TPS40042 = 71,
        TPS40040 = 72,
        TPS40041 = 73,
        TPS54611 = 74,
        TPS54612 = 75,
        TPS54613 = 76,
        TPS54614 = 77,
        TPS54615 = 78,
        TPS54616 = 79,
        TPS54383 = 80,
        TPS54386 = 81,
        TPS54160 = 82,
        TPS54231 = 83,
        TPS54233 = 84,
        TPS40195 = 85,
        TPS54617 = 86,
        TPS61087 = 87,
        TPS54140 = 88,
        TPS54060 = 89,
        TPS54332 = 90,
        TPS54040 = 91,
        TPS54232 = 92,
        TPS63000 = 93,
        TPS63001 = 94,
        TPS63002 = 95,
        TPS54362Q1 = 96,
        TPS63030 = 97,
        TPS63031 = 98,
        TPS54620 = 99,
        TPS54418 = 100,
        TPS61175 = 101,
        TPS62230 = 102,
        TPS62231 = 103,
        TPS62232 = 104,
        TPS62233 = 105,
        TPS62234 = 106,
        TPS62235 = 107,
        TPS62236 = 108,
        TPS62237 = 109,
        TPS62238 = 110,
        TPS62239 = 111,
        TPS622310 = 112,
        TPS622311 = 113,
        TPS622312 = 114,
        TPS622313 = 115,
        TPS622314 = 116,
        TPS82671 = 117,
        TPS82672 = 118,
        TPS82675 = 119,
        TPS82676 = 120,
        TPS82690 = 121,
        TPS82695 = 122,
        TPS55386 = 123,
        TPS54218 = 124,
        TPS54318 = 125,
        TPS61170 = 126,
        TPS55383 = 127,
        TPS61220 = 128,
        TPS61221 = 129,
        TPS61222 = 130,
        TPS62060 = 131,
        TPS62065 = 132,
        TPS62067 = 133,
        TPS61240 = 134,
        TPS40304 = 135,
        TPS40303 = 136,
        TPS40305 = 137,
        TPS61085 = 138,
        TPS55332Q1 = 139,
        TPS40140 = 140,
        TPS51315 = 141,
        TPS54290 = 142,
        TPS54291 = 143,
        TPS54292 = 144,
        TPS63020 = 145,
        TPS54260 = 146,
        TPS54240 = 147,
        TPS54225 = 148,
        TPS54325 = 149,
        TPS54226 = 150,
        TPS54326 = 151,
        TPS84620 = 152,
        TPS62120 = 153,
        TPS62122 = 154,
        TPS62671 = 155,
        TPS62674 = 156,
        TPS62675 = 157,
        TPS54319 = 158,
        TPS54320 = 159,
        TPS54425 = 160,
        TPS54426 = 161,
        TPS40170 = 162,
        TPS5401 = 163,
        TPS40400 = 164,
        TPS54478 = 165,
        TPS62730 = 166,
        TPS62360 = 167,
        TPS62361 = 168,
        TPS62365 = 169,
        TPS61260 = 170,
        TPS61261 = 171,
        TPS61265 = 172,
        TPS63060 = 173,
        TPS63061 = 174,
        TPS82677 = 175,
        TPS53313 = 176,
        TPS53355 = 177,
        TPS54062 = 178,
        TPS54527 = 179,
        TPS54528 = 180,
        TPS84410 = 181,
        TPS62362 = 182,
        TPS62080 = 183,
        TPS62081 = 184,
        TPS62082 = 185,
        TPS54227 = 186,
        TPS53353 = 187,
        TPS54329 = 188,
        TPS54329E = 189,
        TPS54229 = 190,
        TPS54229E = 191,
        TPS54519 = 192,
        TPS84320 = 193,
        TPS61254 = 194,
        TPS61256 = 195,
        TPS84210 = 196,
        TPS54294 = 197,
        TPS54295 = 198,
        TPS84610 = 199,
        TPS84621 = 200,
        /// <summary>
        /// Highest device value, 201.
        /// </summary>
        TPS54331DDA = 201
    }

    /// <summary>
    /// the object categories that are available in the design manager tree representation.
    /// </summary>
    public enum DesignManagerObjectCategories
    {
        /// <summary>
        /// Default numbering runs from Folder at 0 to Info at 20. Inserting a member in the middle
        /// would shift every later value.
        /// </summary>
        Folder,
        Design,
        Schematic,
        Analysis,
        Stress,
        Efficiency,
        LoopResponse,
        WhatIfAnalysis,
        BillOfMaterials,
        SelectCapacitor,
        SelectDiode,
        SelectInductor,
        CreateDesign,
        ChangeElementLabel,
        SendDesign,
        SelectMosFET,
        Snubber,
        OutputVoltage,
        ChangeCompensation,
        Layout,
        Info,
    }

    /// <summary>
    /// Default numbering runs from MyDesignsRoot at 0 to Deleted at 6.
    /// </summary>
    public enum DesignManagerObjectTypes
    {
        MyDesignsRoot,
        Normal,
        InboxRoot,
        EVM,
        RecycleBinRoot,
        Recycled,
        Deleted
    }

    /// <summary>
    /// Fixed display names for standard tree entries. C# compiles const strings into the code that
    /// uses them, so changing one of these texts needs those callers rebuilt.
    /// </summary>
    public static class DesignManagerStandartObjectNames
    {
        public const string EVMDesigns = "EVM Designs";
        public const string MyDesigns = "My Designs";
        public const string MyInbox = "My Inbox";
        public const string RecycleBin = "Recycle Bin";
        public const string NewFolder = "New Folder";
        public const string NewDesign = "New Design";
        public const string Schematic = "Schematic";
        public const string Analysis = "Analysis";
        public const string Stress = "Stress";
        public const string Efficiency = "Efficiency";
        public const string LoopResponse = "Loop Response";
        public const string WhatIfAnalysis = "What If Analysis";
        public const string BillOfMaterials = "Bill of Materials";
        public const string SendDesign = "Send Design";
        public const string Layout = "Layout";

    }

    /// <summary>
    /// Default numbering runs from Efficiency at 0 to BestEffort at 3, so an unset priority reads
    /// as Efficiency.
    /// </summary>
    public enum DesignPriorities
    {
        Efficiency,
        Cost,
        Size,
        BestEffort
    }

    /// <summary>
    /// This enumeration describes the status of the design.  known status' are not started, in progress, finished with component selection, and completed.
    /// </summary>
    public enum DesignStatus
    {
        /// <summary>
        /// Design has just been created
        /// </summary>
        NotStarted = 0,
        /// <summary>
        /// Design has started a component selection job
        /// </summary>        
        StartedComponentSelection = 1,
        /// <summary>
        /// Design has finished component selection
        /// </summary>        
        FinishedComponentSelection = 2,
        /// <summary>
        /// same as closed
        /// </summary>        
        DesignComplete = 3,
    }

    /// <summary>
    /// Design types in the application.
    /// </summary>
    public enum DesignTypes
    {
        /// <summary>
        /// NotDefined is 1, not 0, so default(DesignTypes) is an unnamed 0 rather than NotDefined.
        /// </summary>
        NotDefined = 1,
        PowerSupply = 2
    }

    /// <summary>
    /// The types of diodes supported.
    /// </summary>
    public enum DiodeTypes
    {
        /// <summary>
        /// Values run from Fast at 1 to Zener at 5, so 0 matches no diode type.
        /// </summary>
        Fast = 1,
        UltraFast,
        Schottky,
        Rectifier,
        Zener
    }

    /// <summary>
    /// Units of measurement for inputs, outputs, and all components.
    /// </summary>
    public enum ElectricalUnitTypes
    {
        /// <summary>
        /// Explicit values run from Volts at 0 to Seconds at 9, with no gaps.
        /// </summary>
        Volts = 0,
        Ohms = 1,
        Amps = 2,
        Watts = 3,
        Henrys = 4,
        Farads = 5,
        Culombs = 6,
        DegreesC = 7,
        Hertz = 8,
        Seconds = 9
    }

    /// <summary>
    /// The different types of elements that are supported.
    /// </summary>
    public enum ElementTypes
    {
        /// <summary>
        /// Invalid is 0, so a zero or unset element type reads as Invalid. Explicit values run to
        /// DualFet at 19.
        /// </summary>
        Invalid = 0,
        Controller = 1,
        Inductor = 2,
        EmptyResistor = 3,
        MosFET = 4,
        Diode = 5,
        VirtualResistor = 6,
        VirtualCapacitor = 7,
        CapAluminum = 8,
        CapCeramic = 9,
        CapPolymerAluminum = 10,
        InternalMosFET = 11,
        EmptyCapacitor = 12,
        OptionalLine = 13,
        EmptyMosFET = 14,
        EmptyDiode = 15,
        Electrolytic = 16,
        CustomLabel = 17,
        OpenResistor = 18,
        DualFet = 19,
    }

    /// <summary>
    /// chart types for loop response graph
    /// </summary>
    public enum LoopResponseChartTypes
    {
        /// <summary>
        /// Explicit values run from PowerStage at 0 to ErrorAmp at 3.
        /// </summary>
        PowerStage = 0,
        Compensation = 1,
        Total = 2,
        ErrorAmp = 3
    }

    /// <summary>
    /// Default numbering runs from MaxGain at 0 to NominalGain at 3.
    /// </summary>
    public enum LoopResponseConditions
    {
        MaxGain,
        MinGain,
        MinPhase,
        NominalGain
    }

    /// <summary>
    /// The two ways a element can be mounted to a board.
    /// </summary>
    public enum MountTypes
    {
        /// <summary>
        /// SurfaceMount is 0, so an unset mount type reads as SurfaceMount.
        /// </summary>
        SurfaceMount = 0,
        ThroughHole = 1
    }

    /// <summary>
    /// Default numbering runs from WorldWide at 0 to OTHER at 7. The list mixes broad regions with
    /// single countries.
    /// </summary>
    public enum RegionType
    {
        WorldWide,
        Europe,
        Asia,
        Americas,
        USA,
        CHINA,
        JAPAN,
        OTHER
    }

    /// <summary>
    /// The types of repositories in the application.
    /// </summary>
    public enum RepositoryTypes
    {
        /// <summary>
        /// RepositoryTypes.Inductor is 0, while ElementTypes.Inductor and ElementRoles.Inductor are
        /// both 2. Casting between these enums by number mixes up the kinds.
        /// </summary>
        Inductor = 0,
        Capacitor = 1,
        MosFET = 2,
        Diode = 3
    }



    /// <summary>
    /// The types of sockets in the application.
    /// </summary>
    public enum SocketTypes
    {
        /// <summary>
        /// Explicit values run from NotDefined at 0 to OnlyLabelCanBeChanged at 6.
        /// </summary>
        NotDefined = 0,
        Normal = 1,
        SnubberResistor = 2,
        SnubberCapacitor = 3,
        Compensation = 4,
        OuputVoltageDivider = 5,
        OnlyLabelCanBeChanged = 6,
    }

    /// <summary>
    /// options used when choosing a standardvalue.
    /// </summary>
    public enum StandardValueOptions
    {
        /// <summary>
        /// Default numbering runs from 0 to 4, so an unset option reads as FindSmaller.
        /// </summary>
        FindSmaller,
        FindLarger,
        FindClosest,
        FindSmallerOrEqual,
        FindLargerOrEqual
    }

    /// <summary>
    /// Each series name gives its count of values per decade, from six in E6 to ninety-six in E96.
    /// E6 is 0 and so is the default.
    /// </summary>
    public enum StandardValuePrefferedValueSeries
    {
        E6,
        E12,
        E24,
        E48,
        E96
    }

    /// <summary>
    /// The precentage tolerance for a Element.
    /// </summary>
    public enum ToleranceSpecifications
    {
        /// <summary>
        /// Each value equals its percentage, so a cast to int gives the percent directly. For
        /// example, (int)TenPercent is 10, and NA is 0.
        /// </summary>
        NA = 0,
        OnePercent = 1,
        FivePercent = 5,
        TenPercent = 10,
        TwentyPercent = 20
    }
}
