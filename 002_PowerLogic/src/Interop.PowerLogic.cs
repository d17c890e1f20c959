/*
 * Declares managed wrappers for COM automation classes so .NET code can drive an external design
 * application through its application object, the documents it opens, components, and the
 * attribute, attribute-type and field collections. Apart from the explicitly implemented events,
 * every member is extern with MethodImplOptions.InternalCall, so none has a managed body; the
 * runtime forwards each call to the COM object. When a call goes through IDispatch, the DispId on
 * each member is the number that selects it. Control starts at ApplicationClass, reaches a
 * Document through ActiveDocument or OpenDocument, and from there reaches object collections and,
 * through a Component, its Attributes. Strings cross as BSTR, object parameters as VARIANT, and
 * returned objects as COM interfaces.
 */
namespace PowerLogic {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;
    
    
    /// <summary>
    /// TypeLibType 11 combines the FAppObject, FCanCreate and FPreDeclId flags. The
    /// ComSourceInterfaces string names _PowerLogicAppEvents as the outgoing event interface, and
    /// the double null ends the list as that attribute's format requires. ClassInterfaceType.None
    /// means no extra class interface is generated, so callers see only IPowerLogicApp, Application
    /// and _PowerLogicAppEvents_Event.
    /// </summary>
    [GuidAttribute("91D6BD01-246D-11D2-8643-3AE4EC000000")]
    [TypeLibTypeAttribute(((short)(11)))]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("PowerLogic._PowerLogicAppEvents\0\0")]
    public class ApplicationClass : IPowerLogicApp, Application, _PowerLogicAppEvents_Event {
        /// <summary>
        /// Properties of this class number upward from 10001 and its methods from 10500. These
        /// DispIds must match the server's dispatch table, so renumbering any of them would route
        /// calls to the wrong member.
        /// </summary>
        [DispIdAttribute(10001)]
        public virtual extern bool Visible { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(10002)]
        public virtual extern string Version { [return: MarshalAsAttribute(UnmanagedType.BStr)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// The result crosses as a COM interface pointer and is exposed as the Document interface
        /// type, the same type that OpenDocument returns.
        /// </summary>
        [DispIdAttribute(10003)]
        public virtual extern Document ActiveDocument { [return: MarshalAsAttribute(UnmanagedType.Interface)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// Adding or removing a handler on these extern events is handled by the runtime, which
        /// connects to or disconnects from the _PowerLogicAppEvents source named on the class.
        /// </summary>
        [method: MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern event _PowerLogicAppEvents_ProgressChangeEventHandler ProgressChange;
        
        [method: MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern event _PowerLogicAppEvents_ServerBusyEventHandler ServerBusy;
        
        [method: MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern event _PowerLogicAppEvents_OverwriteLibraryItemPromptEventHandler OverwriteLibraryItemPrompt;
        
        /// <summary>
        /// These two events share their names with the methods Quit and OpenDocument, so they are
        /// implemented explicitly; handlers are attached through the _PowerLogicAppEvents_Event interface.
        /// </summary>
        event _PowerLogicAppEvents_QuitEventHandler _PowerLogicAppEvents_Event.Quit { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
        
        event _PowerLogicAppEvents_OpenDocumentEventHandler _PowerLogicAppEvents_Event.OpenDocument { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
        
        [DispIdAttribute(10500)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Quit();
        
        /// <summary>
        /// The filename goes to the server as a BSTR. OpenDocumentNoLock and OpenTempDocument take
        /// the same single argument and return the same interface type, but they are reached
        /// through their own DispIds.
        /// </summary>
        [DispIdAttribute(10501)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern Document OpenDocument([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filename);
        
        [DispIdAttribute(10502)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void RunMacro([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filename, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string macroname);
        
        /// <summary>
        /// TypeLibFunc 64 is the FHidden flag. The member is hidden from type-library browsers but
        /// still callable. The same flag marks the other low-level entry points here, such as
        /// ProcessParameter, ProcessPointer and the MRU accessors.
        /// </summary>
        [DispIdAttribute(10503)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessCommand([InAttribute()] int cmdId);
        
        /// <summary>
        /// Value is optional and has no default value, so a C# caller that leaves it out passes
        /// Type.Missing. COM interop sends that as an omitted-argument VARIANT rather than as a
        /// null.
        /// </summary>
        [DispIdAttribute(10504)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessParameter([InAttribute()] int parId, [InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// When the caller omits unit, it is sent as PlogUnit.plogUnitCurrent. Both coordinates
        /// cross as plain doubles, and the managed side does no conversion.
        /// </summary>
        [DispIdAttribute(10505)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessPointer([InAttribute()] int typeID, [InAttribute()] double x, [InAttribute()] double y, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit);
        
        /// <summary>
        /// Both strings go to the server as BSTRs and the server computes the int result. Nothing
        /// is compared on the managed side.
        /// </summary>
        [DispIdAttribute(10506)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int StrNumCmp([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string str1, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string str2);
        
        /// <summary>
        /// This is paired with UnlockServer. The shown code keeps no count of calls, so whether the
        /// two are balanced rests with the caller and the server.
        /// </summary>
        [DispIdAttribute(10507)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void LockServer();
        
        [DispIdAttribute(10508)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void UnlockServer();
        
        /// <summary>
        /// The method shares its name with its return type, Measure, which C# allows. Value crosses
        /// as a VARIANT and DefaultUnit as a BSTR. Both are optional, and their declared defaults
        /// are used when the caller omits them.
        /// </summary>
        [DispIdAttribute(10509)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern Measure Measure([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAsAttribute(UnmanagedType.Struct)] object Value, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAsAttribute(UnmanagedType.BStr)] string DefaultUnit);
        
        /// <summary>
        /// The two int arguments are passed by value exactly as given, with no checking on the
        /// managed side.
        /// </summary>
        [DispIdAttribute(10510)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void DisplayLibraryPart([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string partname, [InAttribute()] int hSchDecalWin, [InAttribute()] int hPcbDecalWin);
        
        [DispIdAttribute(10511)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ListLibraryParts([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filter, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filename);
        
        [DispIdAttribute(10512)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void DisplayLibraryPcbDecal([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string decalname, [InAttribute()] int hPcbDecalWin);
        
        /// <summary>
        /// Both filters are optional. When omitted, type falls back to plogLibraryItemTypeAll and
        /// Name to its declared default. The matching items come back as an objects collection,
        /// which is the type ExportLibraryItems accepts as pLibItems.
        /// </summary>
        [DispIdAttribute(10514)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern objects GetLibraryItems([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogLibraryItemType.plogLibraryItemTypeAll)] PlogLibraryItemType type, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAsAttribute(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Unlike most parameters here, these two carry no InAttribute. For a BSTR and an interface
        /// pointer passed by value, the default marshaling direction is already in, so they behave
        /// the same as the others.
        /// </summary>
        [DispIdAttribute(10515)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ExportLibraryItems([MarshalAsAttribute(UnmanagedType.BStr)] string filename, [MarshalAsAttribute(UnmanagedType.Interface)] objects pLibItems);
        
        /// <summary>
        /// The bool argument is marshaled with the default COM interop rule for bool, which sends a
        /// VARIANT_BOOL.
        /// </summary>
        [DispIdAttribute(10516)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern Library CreateLibrary([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filename, [InAttribute()] bool bReplaceExistedLib);
        
        /// <summary>
        /// The SpecialName attribute and the get_ prefix make this the getter of a parameterized
        /// property indexed by idx. C# cannot declare such a property, so C# callers invoke the
        /// method itself. Its DispId is 10517, get_MRU_EntryDisp uses 10520, and 10519 belongs to
        /// Execute.
        /// </summary>
        [DispIdAttribute(10517)]
        [SpecialNameAttribute()]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string get_MRU_Entry([InAttribute()] int idx);
        
        [DispIdAttribute(10520)]
        [SpecialNameAttribute()]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string get_MRU_EntryDisp([InAttribute()] int idx);
        
        /// <summary>
        /// This member is declared after the MRU accessors but numbered 10519. Under IDispatch the
        /// DispId, not the order of declaration, decides which server member runs.
        /// </summary>
        [DispIdAttribute(10519)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Execute([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filename, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string arg);
        
        /// <summary>
        /// Here Value is required, unlike ProcessParameter's optional VARIANT, so every call must
        /// supply an argument.
        /// </summary>
        [DispIdAttribute(10521)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnDisableWelcomeScreen([InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Value);
        
        [DispIdAttribute(10522)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern Document OpenDocumentNoLock([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filename);
        
        [DispIdAttribute(10523)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern Document OpenTempDocument([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// The default value travels to the server together with the section and parameter names.
        /// Any fallback to that default happens on the server, because no managed code runs here.
        /// </summary>
        [DispIdAttribute(10524)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string GetConfigParamString([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string sSectionName, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string sParamName, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string sDefaultValue);
        
        /// <summary>
        /// This is the integer twin of GetConfigParamString, using the same section and parameter
        /// arguments. The default crosses as a plain int.
        /// </summary>
        [DispIdAttribute(10525)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetConfigParamInt([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string sSectionName, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string sParamName, [InAttribute()] int nDefaultValue);
        
        /// <summary>
        /// The bool result comes back through the default COM bool marshaling. IsCommandActive
        /// below takes the same single int argument.
        /// </summary>
        [DispIdAttribute(10526)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool IsCommandEnabled([InAttribute()] int nCommandId);
        
        [DispIdAttribute(10527)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool IsCommandActive([InAttribute()] int nCommandId);
        
        /// <summary>
        /// Both flags cross as bools, and the int result is returned from the server unchanged.
        /// </summary>
        [DispIdAttribute(10528)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int ExecuteEx([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string sCommandLine, [InAttribute()] bool bShowWindow, [InAttribute()] bool bWaitUntilExit);
    }
    
    /// <summary>
    /// TypeLibType 18 combines the FCanCreate and FHidden flags. Because of ComImport, new on this
    /// class asks COM to create the object registered under the GUID instead of building a managed
    /// object. The class exposes nothing except enumeration.
    /// </summary>
    [GuidAttribute("91D6BD2E-246D-11D2-8643-3AE4EC000000")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(18)))]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AttributeTypesClass : IPowerLogicAttrTypes, AttributeTypes, System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard COM enumeration slot. The custom marshaler
        /// wraps the returned IEnumVARIANT as an IEnumerator, which lets foreach work over this
        /// class. TypeLibFunc 1 is FRestricted, which keeps the member from macro-language clients.
        /// </summary>
        [DispIdAttribute(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [TypeLibFuncAttribute(((short)(1)))]
        public virtual extern IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// TypeLibType 2 is FCanCreate alone, so unlike AttributeTypesClass this collection is not
    /// hidden. Besides enumeration, it supports counting, adding and deleting.
    /// </summary>
    [GuidAttribute("91D6BD1E-246D-11D2-8643-3AE4EC000000")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(2)))]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AttributesClass : IPowerLogicAttrs, Attributes, System.Collections.IEnumerable {
        /// <summary>
        /// The read-only count sits at DispId 21001, and the methods of this collection start at
        /// 21500.
        /// </summary>
        [DispIdAttribute(21001)]
        public virtual extern int Count { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// This uses the same enumeration mechanism as AttributeTypesClass.GetEnumerator: DispId -4
        /// plus the enumerator custom marshaler.
        /// </summary>
        [DispIdAttribute(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [TypeLibFuncAttribute(((short)(1)))]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Value is optional and has no default, so omitting it sends an omitted-argument VARIANT.
        /// AddMeasure is the alternative that takes a double and a unit string; both return the new
        /// Attribute interface.
        /// </summary>
        [DispIdAttribute(21500)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern Attribute Add([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name, [InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// The index is a VARIANT with no InAttribute and no Optional flag, so it must be supplied.
        /// The managed side does no lookup, so the index forms that are accepted are decided by the
        /// server.
        /// </summary>
        [DispIdAttribute(21501)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([MarshalAsAttribute(UnmanagedType.Struct)] object varIndex);
        
        /// <summary>
        /// Value goes as a plain double and PrefixUnit as a BSTR, and the server builds the
        /// attribute from them.
        /// </summary>
        [DispIdAttribute(21502)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern Attribute AddMeasure([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name, [InAttribute()] double Value, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string PrefixUnit);
    }
    
    /// <summary>
    /// TypeLibType 2 is FCanCreate. Apart from its properties, the class's two parameterized
    /// members are expressed as explicit get_ and set_ methods.
    /// </summary>
    [GuidAttribute("91D6BD19-246D-11D2-8643-3AE4EC000000")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(2)))]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class ComponentClass : IPowerLogicComp, Component {
        [DispIdAttribute(15001)]
        public virtual extern string Name { [return: MarshalAsAttribute(UnmanagedType.BStr)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// The lowercase name is kept as declared. Over IDispatch the DispId selects the member,
        /// and early-bound callers must use this exact spelling.
        /// </summary>
        [DispIdAttribute(15002)]
        public virtual extern bool selected { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(15003)]
        public virtual extern Attributes Attributes { [return: MarshalAsAttribute(UnmanagedType.Interface)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// This property is readable and writable; the setter's value is marshaled as a BSTR
        /// through the param target.
        /// </summary>
        [DispIdAttribute(15004)]
        public virtual extern string PCBDecal { [return: MarshalAsAttribute(UnmanagedType.BStr)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(15005)]
        public virtual extern string PartTypeLogic { [return: MarshalAsAttribute(UnmanagedType.BStr)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// This shares DispId 15006 with set_PartType, which makes the two a parameterized
        /// property. Both flags default to true when omitted.
        /// </summary>
        [DispIdAttribute(15006)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string get_PartType([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool updateCommon, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool keepLocal);
        
        /// <summary>
        /// The new value, pVal, comes last after the two flags, matching the COM convention that a
        /// property-put takes its value as the final argument.
        /// </summary>
        [DispIdAttribute(15006)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void set_PartType([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool updateCommon, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool keepLocal, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string pVal);
        
        [DispIdAttribute(15501)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Only the set half is declared, so this parameterized property is write-only from managed
        /// code. p1 defaults to true when omitted.
        /// </summary>
        [DispIdAttribute(15015)]
        [SpecialNameAttribute()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void set_ZoomSelected([InAttribute()] bool bSelect, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool p1);
    }
    
    /// <summary>
    /// TypeLibType 2 is FCanCreate. The ComSourceInterfaces string names _PowerLogicDocEvents as
    /// the event source, with the double null ending the list.
    /// </summary>
    [GuidAttribute("91D6BD14-246D-11D2-8643-3AE4EC000000")]
    [TypeLibTypeAttribute(((short)(2)))]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("PowerLogic._PowerLogicDocEvents\0\0")]
    public class DocumentClass : IPowerLogicDoc, Document, _PowerLogicDocEvents_Event {
        [DispIdAttribute(11001)]
        public virtual extern string FullName { [return: MarshalAsAttribute(UnmanagedType.BStr)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(11002)]
        public virtual extern Sheet ActiveSheet { [return: MarshalAsAttribute(UnmanagedType.Interface)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// This returns the same objects collection type as GetObjects, as a COM interface.
        /// </summary>
        [DispIdAttribute(11003)]
        public virtual extern objects Components { [return: MarshalAsAttribute(UnmanagedType.Interface)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(11004)]
        public virtual extern View ActiveView { [return: MarshalAsAttribute(UnmanagedType.Interface)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// Handlers are connected to and disconnected from the document's event source by the
        /// runtime.
        /// </summary>
        [method: MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern event _PowerLogicDocEvents_SelectionChangeEventHandler SelectionChange;
        
        /// <summary>
        /// Shares its name with the method Save, so it is implemented explicitly.
        /// </summary>
        event _PowerLogicDocEvents_SaveEventHandler _PowerLogicDocEvents_Event.Save { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
        
        /// <summary>
        /// Together with get_GridY, this forms a parameterized property under DispId 11015. type
        /// and unit act as indexes, defaulting to plogGridDesign and plogUnitCurrent, and pGridY,
        /// placed last, is the value written.
        /// </summary>
        [DispIdAttribute(11015)]
        [SpecialNameAttribute()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void set_GridY([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogGridType.plogGridDesign)] PlogGridType type, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit, [InAttribute()] double pGridY);
        
        [DispIdAttribute(11015)]
        [SpecialNameAttribute()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern double get_GridY([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogGridType.plogGridDesign)] PlogGridType type, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit);
        
        /// <summary>
        /// These are read-only parameterized properties. When unit is omitted, plogUnitCurrent is
        /// sent, and get_OriginY below follows the same rule.
        /// </summary>
        [DispIdAttribute(11016)]
        [SpecialNameAttribute()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern double get_OriginX([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit);
        
        [DispIdAttribute(11017)]
        [SpecialNameAttribute()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern double get_OriginY([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogUnit.plogUnitCurrent)] PlogUnit unit);
        
        [DispIdAttribute(11500)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Activate();
        
        /// <summary>
        /// When ver is omitted, plogASCIIVerCurrent is sent. ExportNetList below uses the same
        /// pattern with its own version enum.
        /// </summary>
        [DispIdAttribute(11501)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ExportASCII([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogASCIIVersion.plogASCIIVerCurrent)] PlogASCIIVersion ver);
        
        [DispIdAttribute(11502)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ExportNetList([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Path, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogNetListVersion.plogPowerPCBNetListVerCurrent)] PlogNetListVersion ver);
        
        [DispIdAttribute(11503)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GenerateECO([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string fileToComp, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// All three filters are optional. With none given, the call sends plogObjectTypeAll, the
        /// declared Name default, and false for selected.
        /// </summary>
        [DispIdAttribute(11504)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern objects GetObjects([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogObjectType.plogObjectTypeAll)] PlogObjectType type, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAsAttribute(UnmanagedType.BStr)] string Name, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(false)] bool selected);
        
        /// <summary>
        /// This is numbered 11510 although it is declared before ImportASCII at 11505. Only the
        /// DispId matters for dispatch.
        /// </summary>
        [DispIdAttribute(11510)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Import([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Path);
        
        [DispIdAttribute(11505)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ImportASCII([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Path);
        
        [DispIdAttribute(11506)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ImportECO([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// The save family spreads over several DispIds: 11507 here, 11509 for SaveAs, and 11511 to
        /// 11514 for the temporary and no-lock variants. 11508 is used by SelectObjects instead.
        /// </summary>
        [DispIdAttribute(11507)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        
        [DispIdAttribute(11509)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveAs([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// These use the same optional filters as GetObjects, except that the flag Select defaults
        /// to true.
        /// </summary>
        [DispIdAttribute(11508)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SelectObjects([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(PlogObjectType.plogObjectTypeAll)] PlogObjectType type, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAsAttribute(UnmanagedType.BStr)] string Name, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool Select);
        
        [DispIdAttribute(11511)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveTemp();
        
        [DispIdAttribute(11512)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveAsTemp([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name);
        
        [DispIdAttribute(11513)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveNoLock();
        
        [DispIdAttribute(11514)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveAsNoLock([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// The bool result is produced by the server and returned through the default COM bool
        /// marshaling.
        /// </summary>
        [DispIdAttribute(11515)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool IntegrityTest();
        
        /// <summary>
        /// The colour is passed as an int exactly as given. GetColor reads back an int for the same
        /// eColorType.
        /// </summary>
        [DispIdAttribute(11516)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetColor([InAttribute()] PlogDocumentColor eColorType, [InAttribute()] int nColor);
        
        [DispIdAttribute(11517)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetColor([InAttribute()] PlogDocumentColor eColorType);
    }
    
    /// <summary>
    /// TypeLibType 18 combines FCanCreate and FHidden, the same as AttributeTypesClass. This
    /// collection adds Add and Delete alongside enumeration.
    /// </summary>
    [GuidAttribute("91D6BD36-246D-11D2-8643-3AE4EC000000")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(18)))]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class FieldsClass : IPowerLogicFields, Fields, System.Collections.IEnumerable {
        [DispIdAttribute(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [TypeLibFuncAttribute(((short)(1)))]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Unlike AttributesClass.Add, this returns nothing, and both the name and the value cross
        /// as BSTRs.
        /// </summary>
        [DispIdAttribute(36500)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Add([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// The index is a VARIANT and is passed on to the server without any lookup on the managed
        /// side.
        /// </summary>
        [DispIdAttribute(36501)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object index);
    }
}
