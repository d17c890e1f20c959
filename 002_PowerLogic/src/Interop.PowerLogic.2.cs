#pragma warning disable CS1591

namespace PowerLogic
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Class GateClass
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("91D6BD20-246D-11D2-8643-3AE4EC000000")]
    [ComImportAttribute()]
    public class GateClass : IPowerLogicGate, Gate
    {
        
        // NOTE: contains only instance (non-static) members
        
        [DispIdAttribute(16001)]
        public virtual extern Component Component { [return: MarshalAs(UnmanagedType.Interface)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(16002)]
        public virtual extern bool selected { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// DISPID for method get_PositionY
        /// </summary>
        [DispIdAttribute(16010)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern double get_PositionY([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit);
        
        /// <summary>
        /// DISPID for method get_Visibility
        /// </summary>
        [DispIdAttribute(16016)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Visibility([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogGateVisibility.plogAttrVisibility)] PlogGateVisibility Item, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAs(UnmanagedType.BStr)] string attrName);
        
        /// <summary>
        /// DISPID for method set_Visibility
        /// </summary>
        [DispIdAttribute(16016)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void set_Visibility([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogGateVisibility.plogAttrVisibility)] PlogGateVisibility Item, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAs(UnmanagedType.BStr)] string attrName, [InAttribute()] bool pVal);
        
        /// <summary>
        /// DISPID for method Move
        /// </summary>
        [DispIdAttribute(16501)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Move([InAttribute()] double x, [InAttribute()] double y, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit);
        
        /// <summary>
        /// DISPID for method Delete
        /// </summary>
        [DispIdAttribute(16502)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// DISPID for method get_PartType
        /// </summary>
        [DispIdAttribute(16018)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_PartType([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool updateCommon, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool keepLocal);
        
        /// <summary>
        /// DISPID for method set_PartType
        /// </summary>
        [DispIdAttribute(16018)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void set_PartType([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool updateCommon, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool keepLocal, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string pVal);
    }
    
    /// <summary>
    /// Interface IPowerLogicApp
    /// </summary>
    [GuidAttribute("91D6BD02-246D-11D2-8643-3AE4EC000000")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    [ComImportAttribute()]
    public interface IPowerLogicApp
    {
        
        /// <summary>
        /// DISPID for property Visible
        /// </summary>
        [DispIdAttribute(10001)]
        bool Visible { get; set; }
        
        /// <summary>
        /// DISPID for property Version
        /// </summary>
        [DispIdAttribute(10002)]
        string Version { [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        /// <summary>
        /// DISPID for property ActiveDocument
        /// </summary>
        [DispIdAttribute(10003)]
        Document ActiveDocument { [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// DISPID for method Quit
        /// </summary>
        [DispIdAttribute(10500)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Quit();
        
        /// <summary>
        /// DISPID for method OpenDocument
        /// </summary>
        [DispIdAttribute(10501)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document OpenDocument([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// DISPID for method RunMacro
        /// </summary>
        [DispIdAttribute(10502)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RunMacro([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filename, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string macroname);
        
        /// <summary>
        /// DISPID for method ProcessCommand
        /// </summary>
        [DispIdAttribute(10503)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        void ProcessCommand([InAttribute()] int cmdId);
        
        /// <summary>
        /// DISPID for method ProcessParameter
        /// </summary>
        [DispIdAttribute(10504)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        void ProcessParameter([InAttribute()] int parId, [InAttribute()] [OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// DISPID for method ProcessPointer
        /// </summary>
        [DispIdAttribute(10505)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        void ProcessPointer([InAttribute()] int typeID, [InAttribute()] double x, [InAttribute()] double y, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit);
        
        /// <summary>
        /// DISPID for method StrNumCmp
        /// </summary>
        [DispIdAttribute(10506)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int StrNumCmp([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string str1, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string str2);
        
        /// <summary>
        /// DISPID for method LockServer
        /// </summary>
        [DispIdAttribute(10507)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LockServer();
        
        /// <summary>
        /// DISPID for method UnlockServer
        /// </summary>
        [DispIdAttribute(10508)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UnlockServer();
        
        /// <summary>
        /// DISPID for method Measure
        /// </summary>
        [DispIdAttribute(10509)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Measure Measure([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAs(UnmanagedType.Struct)] object Value, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAs(UnmanagedType.BStr)] string DefaultUnit);
        
        /// <summary>
        /// DISPID for method DisplayLibraryPart
        /// </summary>
        [DispIdAttribute(10510)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        void DisplayLibraryPart([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string partname, [InAttribute()] int hSchDecalWin, [InAttribute()] int hPcbDecalWin);
        
        /// <summary>
        /// DISPID for method ListLibraryParts
        /// </summary>
        [DispIdAttribute(10511)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        void ListLibraryParts([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filter, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// DISPID for method DisplayLibraryPcbDecal
        /// </summary>
        [DispIdAttribute(10512)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        void DisplayLibraryPcbDecal([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string decalname, [InAttribute()] int hPcbDecalWin);
        
        /// <summary>
        /// DISPID for method GetLibraryItems
        /// </summary>
        [DispIdAttribute(10514)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        objects GetLibraryItems([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogLibraryItemType.plogLibraryItemTypeAll)] PlogLibraryItemType type, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// DISPID for method ExportLibraryItems
        /// </summary>
        [DispIdAttribute(10515)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ExportLibraryItems([MarshalAs(UnmanagedType.BStr)] string filename, [MarshalAs(UnmanagedType.Interface)] objects pLibItems);
        
        /// <summary>
        /// DISPID for method CreateLibrary
        /// </summary>
        [DispIdAttribute(10516)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Library CreateLibrary([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filename, [InAttribute()] bool bReplaceExistedLib);
        
        /// <summary>
        /// DISPID for method get_MRU_Entry
        /// </summary>
        [DispIdAttribute(10517)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MRU_Entry([InAttribute()] int idx);
        
        /// <summary>
        /// DISPID for method get_MRU_EntryDisp
        /// </summary>
        [DispIdAttribute(10520)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MRU_EntryDisp([InAttribute()] int idx);
        
        /// <summary>
        /// DISPID for method Execute
        /// </summary>
        [DispIdAttribute(10519)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        void Execute([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filename, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string arg);
        
        /// <summary>
        /// DISPID for method OnDisableWelcomeScreen
        /// </summary>
        [DispIdAttribute(10521)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        void OnDisableWelcomeScreen([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// DISPID for method OpenDocumentNoLock
        /// </summary>
        [DispIdAttribute(10522)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document OpenDocumentNoLock([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// DISPID for method OpenTempDocument
        /// </summary>
        [DispIdAttribute(10523)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document OpenTempDocument([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// DISPID for method GetConfigParamString
        /// </summary>
        [DispIdAttribute(10524)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetConfigParamString([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSectionName, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sParamName, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sDefaultValue);
        
        /// <summary>
        /// DISPID for method GetConfigParamInt
        /// </summary>
        [DispIdAttribute(10525)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetConfigParamInt([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSectionName, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sParamName, [InAttribute()] int nDefaultValue);
        
        /// <summary>
        /// DISPID for method IsCommandEnabled
        /// </summary>
        [DispIdAttribute(10526)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        bool IsCommandEnabled([InAttribute()] int nCommandId);
        
        /// <summary>
        /// DISPID for method IsCommandActive
        /// </summary>
        [DispIdAttribute(10527)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        bool IsCommandActive([InAttribute()] int nCommandId);
        
        /// <summary>
        /// DISPID for method ExecuteEx
        /// </summary>
        [DispIdAttribute(10528)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int ExecuteEx([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCommandLine, [InAttribute()] bool bShowWindow, [InAttribute()] bool bWaitUntilExit);
    }
    
    /// <summary>
    /// Interface IPowerLogicAttrTypes
    /// </summary>
    [GuidAttribute("91D6BD2D-246D-11D2-8643-3AE4EC000000")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)))]
    [ComImportAttribute()]
    public interface IPowerLogicAttrTypes : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DISPID for method GetEnumerator
        /// </summary>
        [DispIdAttribute(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FRestricted)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Interface IPowerLogicAttrs
    /// </summary>
    [GuidAttribute("91D6BD0E-246D-11D2-8643-3AE4EC000000")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    [ComImportAttribute()]
    public interface IPowerLogicAttrs : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DISPID for property Count
        /// </summary>
        [DispIdAttribute(21001)]
        int Count { get; }
        
        /// <summary>
        /// DISPID for method GetEnumerator
        /// </summary>
        [DispIdAttribute(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FRestricted)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DISPID for method Add
        /// </summary>
        [DispIdAttribute(21500)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attribute Add([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name, [InAttribute()] [OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// DISPID for method Delete
        /// </summary>
        [DispIdAttribute(21501)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete([MarshalAs(UnmanagedType.Struct)] object varIndex);
        
        /// <summary>
        /// DISPID for method AddMeasure
        /// </summary>
        [DispIdAttribute(21502)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attribute AddMeasure([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name, [InAttribute()] double Value, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string PrefixUnit);
    }
    
    /// <summary>
    /// Interface IPowerLogicComp
    /// </summary>
    [GuidAttribute("91D6BD09-246D-11D2-8643-3AE4EC000000")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    [ComImportAttribute()]
    public interface IPowerLogicComp
    {
        
        /// <summary>
        /// DISPID for property Name
        /// </summary>
        [DispIdAttribute(15001)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        /// <summary>
        /// DISPID for property selected
        /// </summary>
        [DispIdAttribute(15002)]
        bool selected { get; set; }
        
        /// <summary>
        /// DISPID for property Attributes
        /// </summary>
        [DispIdAttribute(15003)]
        Attributes Attributes { [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// DISPID for property PCBDecal
        /// </summary>
        [DispIdAttribute(15004)]
        string PCBDecal { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// DISPID for property PartTypeLogic
        /// </summary>
        [DispIdAttribute(15005)]
        string PartTypeLogic { [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        /// <summary>
        /// DISPID for method get_PartType
        /// </summary>
        [DispIdAttribute(15006)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PartType([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool updateCommon, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool keepLocal);
        
        /// <summary>
        /// DISPID for method set_PartType
        /// </summary>
        [DispIdAttribute(15006)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void set_PartType([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool updateCommon, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool keepLocal, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// DISPID for method Delete
        /// </summary>
        [DispIdAttribute(15501)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// DISPID for method set_ZoomSelected
        /// </summary>
        [DispIdAttribute(15015)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void set_ZoomSelected([InAttribute()] bool bSelect, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool p1);
    }
    
    /// <summary>
    /// Interface IPowerLogicDoc
    /// </summary>
    [GuidAttribute("91D6BD04-246D-11D2-8643-3AE4EC000000")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    [ComImportAttribute()]
    public interface IPowerLogicDoc
    {
        
        /// <summary>
        /// DISPID for property FullName
        /// </summary>
        [DispIdAttribute(11001)]
        string FullName { [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        /// <summary>
        /// DISPID for property ActiveSheet
        /// </summary>
        [DispIdAttribute(11002)]
        Sheet ActiveSheet { [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// DISPID for property Components
        /// </summary>
        [DispIdAttribute(11003)]
        objects Components { [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// DISPID for property ActiveView
        /// </summary>
        [DispIdAttribute(11004)]
        View ActiveView { [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// DISPID for method set_GridY
        /// </summary>
        [DispIdAttribute(11015)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void set_GridY([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogGridType.plogGridDesign)] PlogGridType type, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit, [InAttribute()] double pGridY);
        
        /// <summary>
        /// DISPID for method get_GridY
        /// </summary>
        [DispIdAttribute(11015)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double get_GridY([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogGridType.plogGridDesign)] PlogGridType type, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit);
        
        /// <summary>
        /// DISPID for method get_OriginX
        /// </summary>
        [DispIdAttribute(11016)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double get_OriginX([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit);
        
        /// <summary>
        /// DISPID for method get_OriginY
        /// </summary>
        [DispIdAttribute(11017)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double get_OriginY([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit);
        
        /// <summary>
        /// DISPID for method Activate
        /// </summary>
        [DispIdAttribute(11500)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Activate();
        
        /// <summary>
        /// DISPID for method ExportASCII
        /// </summary>
        [DispIdAttribute(11501)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ExportASCII([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogASCIIVersion.plogASCIIVerCurrent)] PlogASCIIVersion ver);
        
        /// <summary>
        /// DISPID for method ExportNetList
        /// </summary>
        [DispIdAttribute(11502)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ExportNetList([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Path, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogNetListVersion.plogPowerPCBNetListVerCurrent)] PlogNetListVersion ver);
        
        /// <summary>
        /// DISPID for method GenerateECO
        /// </summary>
        [DispIdAttribute(11503)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GenerateECO([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string fileToComp, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// DISPID for method GetObjects
        /// </summary>
        [DispIdAttribute(11504)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        objects GetObjects([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogObjectType.plogObjectTypeAll)] PlogObjectType type, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAs(UnmanagedType.BStr)] string Name, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(false)] bool selected);
        
        /// <summary>
        /// DISPID for method Import
        /// </summary>
        [DispIdAttribute(11510)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Import([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// DISPID for method ImportASCII
        /// </summary>
        [DispIdAttribute(11505)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ImportASCII([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// DISPID for method ImportECO
        /// </summary>
        [DispIdAttribute(11506)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ImportECO([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// DISPID for method Save
        /// </summary>
        [DispIdAttribute(11507)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// DISPID for method SaveAs
        /// </summary>
        [DispIdAttribute(11509)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SaveAs([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// DISPID for method SelectObjects
        /// </summary>
        [DispIdAttribute(11508)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SelectObjects([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogObjectType.plogObjectTypeAll)] PlogObjectType type, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAs(UnmanagedType.BStr)] string Name, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool Select);
        
        /// <summary>
        /// DISPID for method SaveTemp
        /// </summary>
        [DispIdAttribute(11511)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SaveTemp();
        
        /// <summary>
        /// DISPID for method SaveAsTemp
        /// </summary>
        [DispIdAttribute(11512)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SaveAsTemp([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// DISPID for method SaveNoLock
        /// </summary>
        [DispIdAttribute(11513)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SaveNoLock();
        
        /// <summary>
        /// DISPID for method SaveAsNoLock
        /// </summary>
        [DispIdAttribute(11514)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SaveAsNoLock([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// DISPID for method IntegrityTest
        /// </summary>
        [DispIdAttribute(11515)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool IntegrityTest();
        
        /// <summary>
        /// DISPID for method SetColor
        /// </summary>
        [DispIdAttribute(11516)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetColor([InAttribute()] PlogDocumentColor eColorType, [InAttribute()] int nColor);
        
        /// <summary>
        /// DISPID for method GetColor
        /// </summary>
        [DispIdAttribute(11517)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetColor([InAttribute()] PlogDocumentColor eColorType);
    }
}
