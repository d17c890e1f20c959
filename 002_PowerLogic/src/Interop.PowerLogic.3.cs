/*
 * Declares COM interop types through which managed code drives an external automation server:
 * creatable coclass wrappers, dual dispatch interfaces, and the enumerations their members take.
 * Each interface member is bound to the server by its DispId for late-bound callers and by its
 * declaration position for vtable calls, so reordering or inserting members changes which native
 * method runs. Default parameter values are copied into each caller's compiled call, so changing
 * one only affects code rebuilt afterwards. Collection interfaces turn the server's enumerator
 * into an IEnumerator so foreach works over them.
 */
namespace PowerLogic
{
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Because of ComImport, new LibraryClass() asks COM to create the object registered under this
	/// Guid. ClassInterface None means no class interface is generated, so callers reach the object
	/// through the interfaces it lists.
	/// </summary>
	[ComImport, Guid("91D6BD32-246D-11d2-8643-3AE4EC000000"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class LibraryClass : IPowerLogicLibrary, Library
	{
		/// <summary>
		/// extern with InternalCall has no managed body; the runtime forwards the call to the COM
		/// object, and DispId 34500 matches the same member of IPowerLogicLibrary.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34500)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual objects ImportLibraryItems([In, MarshalAs(UnmanagedType.BStr)] string filename);

		/// <summary>
		/// When arguments are omitted, type becomes plogLibraryItemTypeAll (9999) and Name an empty
		/// string, as in the interface declaration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34501)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual objects GetLibraryItems([In] PlogLibraryItemType type = PlogLibraryItemType.plogLibraryItemTypeAll, [In, MarshalAs(UnmanagedType.BStr)] string Name = "");

		/// <summary>
		/// The default mode is plogImportLibModeSilentOverwrite, value 1, the lowest member of
		/// PlogImportLibMode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34502)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual objects ImportLibraryItems2([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] PlogImportLibMode type = PlogImportLibMode.plogImportLibModeSilentOverwrite);

	}

	/// <summary>
	/// Same creatable-coclass pattern as LibraryClass, exposing the members of IPowerLogicMeasure
	/// with matching DispIds.
	/// </summary>
	[ComImport, Guid("91D6BD2C-246D-11d2-8643-3AE4EC000000"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class MeasureClass : IPowerLogicMeasure, Measure
	{

		/// <summary>
		/// Format defaults to plogMeasureFormatStandard, value 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31006)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string get_Prefix([In] PlogMeasureFormat Format = PlogMeasureFormat.plogMeasureFormatStandard);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31008)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string Normalize();

	}

	[ComImport, Guid("91D6BD1B-246D-11d2-8643-3AE4EC000000"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class PinClass : IPowerLogicPin, Pin
	{
		/// <summary>
		/// DispId 18013 matches IPowerLogicPin.get_PositionY; the unit defaults to plogUnitCurrent,
		/// value 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18013)]
		public extern virtual double get_PositionY([In] PlogUnit unit = PlogUnit.plogUnitCurrent);

	}

	/// <summary>
	/// PlogASCIIVersion
	/// </summary>
	public enum PlogASCIIVersion
	{
		/// <summary>
		/// Members are numbered implicitly from 0, so plogASCIIVer2005 is 3; inserting a member
		/// shifts every later value the server receives.
		/// </summary>
		plogASCIIVerCurrent,
		plogASCIIVer2007,
		plogASCIIVer2005_2,
		plogASCIIVer2005,
	}

	/// <summary>
	/// PlogDefaultPosition
	/// </summary>
	public enum PlogDefaultPosition
	{
		/// <summary>
		/// Both members hold int.MinValue, the same number used as the default PositionX and
		/// PositionY of IPowerLogicSheet.AddGate and AddComponent. Because they share one value,
		/// converting it back to a name cannot tell X from Y.
		/// </summary>
		plogDefaultPositionX = -2147483648,
		plogDefaultPositionY = -2147483648,
	}

	/// <summary>
	/// PlogDocumentColor
	/// </summary>
	public enum PlogDocumentColor
	{
		/// <summary>
		/// Numbered 0 through 20 in declaration order, so plogDocumentColorFieldBox is 20.
		/// </summary>
		plogDocumentColorBackground,
		plogDocumentColorSelection,
		plogDocumentColorConnection,
		plogDocumentColorBus,
		plogDocumentColorLine,
		plogDocumentColorPart,
		plogDocumentColorHierarchicalComp,
		plogDocumentColorText,
		plogDocumentColorTextBox,
		plogDocumentColorRefDes,
		plogDocumentColorRefDesBox,
		plogDocumentColorPartType,
		plogDocumentColorPartTypeBox,
		plogDocumentColorPartText,
		plogDocumentColorPartTextBox,
		plogDocumentColorPinNumber,
		plogDocumentColorPinNumberBox,
		plogDocumentColorNetName,
		plogDocumentColorNetNameBox,
		plogDocumentColorField,
		plogDocumentColorFieldBox,
	}

	/// <summary>
	/// PlogGateVisibility
	/// </summary>
	public enum PlogGateVisibility
	{
		/// <summary>
		/// Values run 0 to 7; plogAttrVisibility, 0, is the default Item for
		/// IPowerLogicGate.get_Visibility and set_Visibility.
		/// </summary>
		plogAttrVisibility,
		plogAttrNameVisibility,
		plogRefDesVisibility,
		plogPartTypeVisibility,
		plogPinNumberVisibility,
		plogPinNameVisibility,
		plogPCBDecalVisibility,
		plogPCBDecalNameVisibility,
	}

	/// <summary>
	/// PlogGridType
	/// </summary>
	public enum PlogGridType
	{
		/// <summary>
		/// None is 0 and Design 1, then Display jumps to 3 and All to 9999, so 2 and 4 through 9998
		/// have no name.
		/// </summary>
		plogGridNone,
		plogGridDesign,
		plogGridDisplay = 3,
		plogGridAll = 9999,
	}

	/// <summary>
	/// PlogImportLibMode
	/// </summary>
	public enum PlogImportLibMode
	{
		/// <summary>
		/// Numbering starts at 1, so the modes run 1 to 5 and default(PlogImportLibMode), which is
		/// 0, matches no member.
		/// </summary>
		plogImportLibModeSilentOverwrite = 1,
		plogImportLibModeNoLocalOverwrite,
		plogImportLibModeNoGlobalOverwrite,
		plogImportLibModePromptLocalOverwrite,
		plogImportLibModePromptGlobalOverwrite,
	}

	/// <summary>
	/// PlogLibraryItemType
	/// </summary>
	public enum PlogLibraryItemType
	{
		/// <summary>
		/// PartType through Drawing take 0 to 3; All is 9999, the default type in GetLibraryItems.
		/// </summary>
		plogLibraryItemTypePartType,
		plogLibraryItemTypeDecal,
		plogLibraryItemTypeLogicDrawing,
		plogLibraryItemTypeDrawing,
		plogLibraryItemTypeAll = 9999,
	}

	/// <summary>
	/// PlogMeasureFormat
	/// </summary>
	public enum PlogMeasureFormat
	{
		/// <summary>
		/// Values run 0 to 3; Standard, 0, is the default format for get_Prefix.
		/// </summary>
		plogMeasureFormatStandard,
		plogMeasureFormatCurrent,
		plogMeasureFormatShort,
		plogMeasureFormatLong,
	}

	/// <summary>
	/// PlogNetListVersion
	/// </summary>
	public enum PlogNetListVersion
	{
		/// <summary>
		/// Values run 0 to 3 in declaration order.
		/// </summary>
		plogPowerPCBNetListVerCurrent,
		plogPowerPCBNetListVerPrevious,
		plogPowerPCBNetListVer2005_2,
		plogPowerPCBNetListVer2005,
	}

	/// <summary>
	/// PlogObjectType
	/// </summary>
	public enum PlogObjectType
	{
		/// <summary>
		/// Unknown through Gate take 0 to 4; PartType is set to 8 and Library to 18, so LibraryItem
		/// and Application continue at 19 and 20. All is 9999, the default for
		/// IPowerLogicSheet.GetObjects.
		/// </summary>
		plogObjectTypeUnknown,
		plogObjectTypeComponent,
		plogObjectTypeNet,
		plogObjectTypePin,
		plogObjectTypeGate,
		plogObjectTypePartType = 8,
		plogObjectTypeLibrary = 18,
		plogObjectTypeLibraryItem,
		plogObjectTypeApplication,
		plogObjectTypeAll = 9999,
	}

	/// <summary>
	/// PlogPinElectricalType
	/// </summary>
	public enum PlogPinElectricalType
	{
		/// <summary>
		/// Values run 0 for Unknown through 9 for Ground.
		/// </summary>
		plogElectricalTypeUnknown,
		plogElectricalTypeSource,
		plogElectricalTypeBidirectional,
		plogElectricalTypeOpenCollector,
		plogElectricalTypeOrTieableSource,
		plogElectricalTypeTristate,
		plogElectricalTypeLoad,
		plogElectricalTypeTerminator,
		plogElectricalTypePower,
		plogElectricalTypeGround,
	}

	/// <summary>
	/// PlogUnit
	/// </summary>
	public enum PlogUnit
	{
		/// <summary>
		/// Current through Metric take 0 to 4 and DrawArea is 99. plogUnitCurrent, 0, is the
		/// default unit of every coordinate member in these declarations and also equals
		/// default(PlogUnit).
		/// </summary>
		plogUnitCurrent,
		plogUnitDatabase,
		plogUnitMils,
		plogUnitInch,
		plogUnitMetric,
		plogUnitDrawArea = 99,
	}

	/// <summary>
	/// Hidden dual collection interface for name and value pairs, enumerable through the server's
	/// enumerator.
	/// </summary>
	[ComImport]
	[Guid("91D6BD35-246D-11d2-8643-3AE4EC000000")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
	public interface IPowerLogicFields : System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM new-enum id; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable.GetEnumerator so
		/// foreach calls this one.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Both strings are passed as BSTRs.
		/// </summary>
		[DispId(36500)]
		void Add([MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.BStr), In] string Value);

		/// <summary>
		/// UnmanagedType.Struct on an object parameter passes index as a VARIANT, so any boxed
		/// value convertible to a VARIANT can be given.
		/// </summary>
		[DispId(36501)]
		void Delete([MarshalAs(UnmanagedType.Struct), In] object index);

	}

	[ComImport]
	[Guid("91D6BD10-246D-11d2-8643-3AE4EC000000")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPowerLogicGate
	{
		/// <summary>
		/// Read-only property returning an interface pointer from the server.
		/// </summary>
		[DispId(16001)]
		Component Component { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(16002)]
		bool selected { get; set; }

		[DispId(16010)]
		double get_PositionY([In] PlogUnit unit = PlogUnit.plogUnitCurrent);

		/// <summary>
		/// get_Visibility and set_Visibility share DispId 16016 and form one parameterized
		/// property; Item and attrName select the entry read or written.
		/// </summary>
		[DispId(16016)]
		bool get_Visibility([In, Optional, DefaultParameterValue(PlogGateVisibility.plogAttrVisibility)] PlogGateVisibility Item, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string attrName);
		/// <summary>
		/// Attribute-based optional parameters are used because C# default-value syntax cannot
		/// appear before the required pVal; omitted arguments get the same defaults as the getter.
		/// </summary>
		[DispId(16016)]
		void set_Visibility([In, Optional, DefaultParameterValue(PlogGateVisibility.plogAttrVisibility)] PlogGateVisibility Item, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string attrName, [In] bool pVal);

		/// <summary>
		/// x and y are read in the given unit, plogUnitCurrent unless stated.
		/// </summary>
		[DispId(16501)]
		void Move([In] double x, [In] double y, [In] PlogUnit unit = PlogUnit.plogUnitCurrent);

		[DispId(16502)]
		void Delete();

		/// <summary>
		/// get_PartType and set_PartType share DispId 16018 as one parameterized property; both
		/// flags default to true.
		/// </summary>
		[DispId(16018)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_PartType([In] bool updateCommon = true, [In] bool keepLocal = true);
		/// <summary>
		/// As with set_Visibility, the value pVal comes last, so the flags need attribute-based
		/// defaults.
		/// </summary>
		[DispId(16018)]
		void set_PartType([In, Optional, DefaultParameterValue(true)] bool updateCommon, [In, Optional, DefaultParameterValue(true)] bool keepLocal, [MarshalAs(UnmanagedType.BStr), In] string pVal);
	}

	/// <summary>
	/// Dual interface whose DispIds 34500 to 34502 match the extern members of LibraryClass.
	/// </summary>
	[ComImport]
	[Guid("91D6BD31-246D-11d2-8643-3AE4EC000000")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("Name")]
	public interface IPowerLogicLibrary
	{

		[DispId(34500)]
		[return: MarshalAs(UnmanagedType.Interface)]
		objects ImportLibraryItems([MarshalAs(UnmanagedType.BStr), In] string filename);

		[DispId(34501)]
		[return: MarshalAs(UnmanagedType.Interface)]
		objects GetLibraryItems([In] PlogLibraryItemType type = PlogLibraryItemType.plogLibraryItemTypeAll, [MarshalAs(UnmanagedType.BStr), In] string Name = "");

		[DispId(34502)]
		[return: MarshalAs(UnmanagedType.Interface)]
		objects ImportLibraryItems2([MarshalAs(UnmanagedType.BStr), In] string filename, [In] PlogImportLibMode type = PlogImportLibMode.plogImportLibModeSilentOverwrite);
	}

	[ComImport]
	[Guid("91D6BD2B-246D-11d2-8643-3AE4EC000000")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPowerLogicMeasure
	{

		[DispId(31006)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Prefix([In] PlogMeasureFormat Format = PlogMeasureFormat.plogMeasureFormatStandard);

		[DispId(31008)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Normalize();

	}

	/// <summary>
	/// Dual collection interface with a count, typed lookup, editing, selection and sorting,
	/// enumerable through the DispId -4 member.
	/// </summary>
	[ComImport]
	[Guid("91D6BD08-246D-11d2-8643-3AE4EC000000")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPowerLogicObjs : System.Collections.IEnumerable
	{
		[DispId(19001)]
		int Count { get; }

		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// index is passed as a VARIANT, and the result is a PlogObjectType value.
		/// </summary>
		[DispId(19005)]
		PlogObjectType get_ItemType([MarshalAs(UnmanagedType.Struct), In] object index);

		[DispId(19006)]
		int get_Next([In] int index, [In] PlogObjectType type);

		/// <summary>
		/// The argument is passed to the server as an IDispatch pointer.
		/// </summary>
		[DispId(19500)]
		void Add([MarshalAs(UnmanagedType.IDispatch), In] object @object);

		[DispId(19501)]
		void Merge([MarshalAs(UnmanagedType.Interface), In] objects objects);

		[DispId(19502)]
		void Remove([MarshalAs(UnmanagedType.Struct), In] object index);

		[DispId(19503)]
		void Reset();

		/// <summary>
		/// Select defaults to true when no argument is given.
		/// </summary>
		[DispId(19504)]
		void Select([In] bool Select = true);

		[DispId(19505)]
		void Sort();

	}

	[ComImport]
	[Guid("91D6BD0B-246D-11d2-8643-3AE4EC000000")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPowerLogicPin
	{
		[DispId(18013)]
		double get_PositionY([In] PlogUnit unit = PlogUnit.plogUnitCurrent);

	}

	[ComImport]
	[Guid("91D6BD0D-246D-11d2-8643-3AE4EC000000")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("Name")]
	public interface IPowerLogicSheet
	{
		[DispId(13001)]
		objects Components { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(13500)]
		void Activate();

		/// <summary>
		/// With no arguments, type is plogObjectTypeAll (9999), Name an empty string and selected
		/// false.
		/// </summary>
		[DispId(13501)]
		[return: MarshalAs(UnmanagedType.Interface)]
		objects GetObjects([In] PlogObjectType type = PlogObjectType.plogObjectTypeAll, [MarshalAs(UnmanagedType.BStr), In] string Name = "", [In] bool selected = false);

		/// <summary>
		/// gateIndex defaults to -1, and PositionX and PositionY default to int.MinValue passed as
		/// a double, the value of both PlogDefaultPosition members.
		/// </summary>
		[DispId(13502)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Gate AddGate([MarshalAs(UnmanagedType.BStr), In] string partTypeName, [MarshalAs(UnmanagedType.BStr), In] string refDes = "", [In] int gateIndex = -1, [In] double PositionX = -2147483648, [In] double PositionY = -2147483648, [In] PlogUnit unit = PlogUnit.plogUnitCurrent);

		/// <summary>
		/// All four coordinates, PositionX, PositionY, DeltaX and DeltaY, share the default
		/// int.MinValue, read in the given unit.
		/// </summary>
		[DispId(13503)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Component AddComponent([MarshalAs(UnmanagedType.BStr), In] string partTypeName, [MarshalAs(UnmanagedType.BStr), In] string refDes = "", [In] double PositionX = -2147483648, [In] double PositionY = -2147483648, [In] double DeltaX = -2147483648, [In] double DeltaY = -2147483648, [In] PlogUnit unit = PlogUnit.plogUnitCurrent);
	}

	[ComImport]
	[Guid("91D6BD0C-246D-11d2-8643-3AE4EC000000")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPowerLogicSheets : System.Collections.IEnumerable
	{
		/// <summary>
		/// Same new-enum pattern as IPowerLogicFields: DispId -4 plus the IEnumVARIANT marshaler
		/// make the sheet collection usable with foreach.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Returns the created sheet as an interface pointer.
		/// </summary>
		[DispId(14500)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Sheet Add();

		/// <summary>
		/// index is passed as a VARIANT, as in the other Delete and Remove members.
		/// </summary>
		[DispId(14501)]
		void Delete([MarshalAs(UnmanagedType.Struct)] object index);

	}

	/// <summary>
	/// Each coordinate getter takes a unit that defaults to plogUnitCurrent, so results from
	/// different calls compare only when their units match.
	/// </summary>
	[ComImport]
	[Guid("91D6BD06-246D-11d2-8643-3AE4EC000000")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPowerLogicView
	{
		[DispId(12004)]
		double get_TopLeftY([In] PlogUnit unit = PlogUnit.plogUnitCurrent);

		[DispId(12005)]
		double get_BottomRightX([In] PlogUnit unit = PlogUnit.plogUnitCurrent);

		[DispId(12006)]
		double get_BottomRightY([In] PlogUnit unit = PlogUnit.plogUnitCurrent);

		[DispId(12007)]
		double get_PointerX([In] PlogUnit unit = PlogUnit.plogUnitCurrent);

		[DispId(12008)]
		double get_PointerY([In] PlogUnit unit = PlogUnit.plogUnitCurrent);

		[DispId(12500)]
		void Refresh();

		[DispId(12501)]
		void Pan([In] double x, [In] double y, [In] PlogUnit unit = PlogUnit.plogUnitCurrent);

		[DispId(12502)]
		void SetExtentsToAll();

		[DispId(12503)]
		void SetExtentsToSheet();

		/// <summary>
		/// All four corner values are read in the single unit given last.
		/// </summary>
		[DispId(12504)]
		void SetExtents([In] double TopLeftX, [In] double TopLeftY, [In] double BottomRightX, [In] double BottomRightY, [In] PlogUnit unit = PlogUnit.plogUnitCurrent);
	}
}
