/*
 * Declares managed wrappers for a PowerLogic COM automation server. It covers creatable coclasses
 * for a sheet collection, a single sheet, an object collection and a view, plus the dispatch
 * interfaces through which the server raises application, document and view events, and the
 * delegates that carry those events. No member has a managed body; each is extern with runtime
 * InternalCall, so the CLR forwards every call through COM to the server by the member's DispId.
 * Results come back as other interfaces declared alongside, such as Sheet, objects, Gate and
 * Component, so callers walk from the sheet collection to a sheet to its objects.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PowerLogic
{
    /// <summary>
    /// With ComImport, constructing this class asks COM for the object registered under the Guid.
    /// ClassInterfaceType.None means members are reached through the implemented interfaces, not a
    /// class interface.
    /// </summary>
    [ComImport, Guid("91D6BD1C-246D-11D2-8643-3AE4EC000000"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SheetsClass : IPowerLogicSheets, Sheets, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum member. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator so foreach works, and TypeLibFunc flag 1 marks the member
        /// restricted.
        /// </summary>
        [DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [DispId(14500), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Sheet Add();
        /// <summary>
        /// The index is marshaled as a VARIANT, so any value COM can convert to one is passed;
        /// which kinds are accepted is decided by the server.
        /// </summary>
        [DispId(14501), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.Struct)] object index);
    }
    /// <summary>
    /// TypeLibType value 2 is the FCanCreate flag, as on the other coclasses. DefaultMember gives
    /// Name as the member that late-bound callers reach without naming one.
    /// </summary>
    [ComImport, TypeLibType((short)2), ClassInterface(ClassInterfaceType.None), Guid("91D6BD1D-246D-11D2-8643-3AE4EC000000"), DefaultMember("Name")]
    public class SheetClass : IPowerLogicSheet, Sheet
    {
        [DispId(13001)]
        public virtual extern objects Components { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(13500), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Activate();
        /// <summary>
        /// Arguments the caller omits are sent with the defaults shown: every object type, an empty
        /// name and false for selected. The name travels as a BSTR.
        /// </summary>
        [DispId(13501), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern objects GetObjects([In] PlogObjectType type = PlogObjectType.plogObjectTypeAll, [In, MarshalAs(UnmanagedType.BStr)] string Name = "", [In] bool selected = false);
        /// <summary>
        /// The coordinate defaults equal int.MinValue converted to double. When omitted, they and
        /// the gate index of -1 are passed to the server unchanged, and positions are read in the
        /// given unit, which is the current unit by default.
        /// </summary>
        [DispId(13502), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Gate AddGate([In, MarshalAs(UnmanagedType.BStr)] string partTypeName, [In, MarshalAs(UnmanagedType.BStr)] string refDes = "", [In] int gateIndex = -1, [In] double PositionX = -2147483648.0, [In] double PositionY = -2147483648.0, [In] PlogUnit unit = PlogUnit.plogUnitCurrent);
        /// <summary>
        /// Uses the same default scheme as AddGate, with two extra offset arguments. Every numeric
        /// argument left out reaches the server as the value written here.
        /// </summary>
        [DispId(13503), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Component AddComponent([In, MarshalAs(UnmanagedType.BStr)] string partTypeName, [In, MarshalAs(UnmanagedType.BStr)] string refDes = "", [In] double PositionX = -2147483648.0, [In] double PositionY = -2147483648.0, [In] double DeltaX = -2147483648.0, [In] double DeltaY = -2147483648.0, [In] PlogUnit unit = PlogUnit.plogUnitCurrent);
    }
    /// <summary>
    /// Wraps the server's object collection. Like SheetsClass, it supports foreach through the
    /// restricted new-enum member below.
    /// </summary>
    [ComImport, Guid("91D6BD18-246D-11D2-8643-3AE4EC000000"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class objectsClass : IPowerLogicObjs, objects, System.Collections.IEnumerable
    {
        [DispId(19001)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        [DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// SpecialName with a get_ prefix marks this as the accessor of an indexed COM property. C#
        /// cannot declare named parameterized properties, so it appears as a method that takes the
        /// index as a VARIANT.
        /// </summary>
        [DispId(19005), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern PlogObjectType get_ItemType([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// Another indexed-property accessor, taking an integer index and an object type filter and
        /// returning an integer.
        /// </summary>
        [DispId(19006), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_Next([In] int index, [In] PlogObjectType type);
        /// <summary>
        /// The argument is marshaled as an IDispatch pointer rather than a VARIANT, so it must be
        /// exposable through IDispatch.
        /// </summary>
        [DispId(19500), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.IDispatch)] object @object);
        /// <summary>
        /// Takes another collection through its objects interface pointer.
        /// </summary>
        [DispId(19501), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Merge([In, MarshalAs(UnmanagedType.Interface)] objects objects);
        [DispId(19502), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object index);
        [DispId(19503), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// Optional with DefaultParameterValue(true) means a call with no argument passes true.
        /// </summary>
        [DispId(19504), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Select([In, Optional, DefaultParameterValue(true)] bool Select);
        [DispId(19505), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Sort();
    }
    /// <summary>
    /// The ComSourceInterfaces string lists the event source interfaces, separated and ended by
    /// null characters. Here it names only _PowerLogicViewEvents, which is what lets Change below
    /// be subscribed.
    /// </summary>
    [ComImport, Guid("91D6BD16-246D-11D2-8643-3AE4EC000000"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("PowerLogic._PowerLogicViewEvents\0\0")]
    public class ViewClass : IPowerLogicView, View, _PowerLogicViewEvents_Event
    {
        /// <summary>
        /// Adding a handler connects a sink to the server's _PowerLogicViewEvents source. The
        /// handler runs when the server calls that interface's Change method, whose signature the
        /// delegate matches.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern event _PowerLogicViewEvents_ChangeEventHandler Change;
        /// <summary>
        /// Each coordinate getter takes the unit to report in, defaulting to the current unit. It
        /// is a get_ method because the COM property has a parameter.
        /// </summary>
        [DispId(12004), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern double get_TopLeftY([In] PlogUnit unit = PlogUnit.plogUnitCurrent);
        [DispId(12005), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern double get_BottomRightX([In] PlogUnit unit = PlogUnit.plogUnitCurrent);
        [DispId(12006), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern double get_BottomRightY([In] PlogUnit unit = PlogUnit.plogUnitCurrent);
        [DispId(12007), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern double get_PointerX([In] PlogUnit unit = PlogUnit.plogUnitCurrent);
        [DispId(12008), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern double get_PointerY([In] PlogUnit unit = PlogUnit.plogUnitCurrent);
        [DispId(12500), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Refresh();
        /// <summary>
        /// x and y are read in the given unit, or the current one when omitted.
        /// </summary>
        [DispId(12501), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Pan([In] double x, [In] double y, [In] PlogUnit unit = PlogUnit.plogUnitCurrent);
        [DispId(12502), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetExtentsToAll();
        [DispId(12503), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetExtentsToSheet();
        /// <summary>
        /// All four corner values are interpreted in the single unit argument, so they must all be
        /// expressed in that unit.
        /// </summary>
        [DispId(12504), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetExtents([In] double TopLeftX, [In] double TopLeftY, [In] double BottomRightX, [In] double BottomRightY, [In] PlogUnit unit = PlogUnit.plogUnitCurrent);
    }
    /// <summary>
    /// Outgoing dispatch interface that the server calls; a managed sink implementing it receives
    /// application events. Each method's DispId must match the server's numbering for the call to
    /// arrive.
    /// </summary>
    [ComImport, Guid("91D6BD22-246D-11D2-8643-3AE4EC000000"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _PowerLogicAppEvents
    {
        /// <summary>
        /// PreserveSig keeps these signatures as declared instead of rewriting them around an
        /// HRESULT result.
        /// </summary>
        [DispId(10700), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        void OpenDocument([In, MarshalAs(UnmanagedType.Interface)] Document doc);
        [DispId(10701), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        void Quit();
        [DispId(10702), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        void ProgressChange();
        [DispId(10703), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        void ServerBusy([In] bool bBusy);
        /// <summary>
        /// The out VARIANT is how a handler hands its answer back to the server.
        /// </summary>
        [DispId(10704), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        void OverwriteLibraryItemPrompt([In, MarshalAs(UnmanagedType.BStr)] string itemName, [MarshalAs(UnmanagedType.Struct)] out object varOverwrite);
    }
    /// <summary>
    /// Document-level event source, following the same sink rules as _PowerLogicAppEvents.
    /// </summary>
    [ComImport, Guid("91D6BD24-246D-11D2-8643-3AE4EC000000"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _PowerLogicDocEvents
    {
        [DispId(11700), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        void Save();
        [DispId(11701), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        void SelectionChange();
    }
    /// <summary>
    /// This is the source interface named in ViewClass's ComSourceInterfaces string, so its single
    /// method backs ViewClass.Change.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("91D6BD26-246D-11D2-8643-3AE4EC000000")]
    public interface _PowerLogicViewEvents
    {
        [DispId(12700), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        void Change();
    }
    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM sees. Each mirrors one event
    /// method's parameters and marshaling, so a handler can be attached to that event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _PowerLogicAppEvents_OpenDocumentEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document doc);
    [ComVisible(false)]
    public delegate void _PowerLogicAppEvents_QuitEventHandler();
    [ComVisible(false)]
    public delegate void _PowerLogicAppEvents_ProgressChangeEventHandler();
    [ComVisible(false)]
    public delegate void _PowerLogicAppEvents_ServerBusyEventHandler([In] bool bBusy);
    /// <summary>
    /// Because varOverwrite is out, C# requires every handler for this delegate to assign it before
    /// returning.
    /// </summary>
    [ComVisible(false)]
    public delegate void _PowerLogicAppEvents_OverwriteLibraryItemPromptEventHandler([In, MarshalAs(UnmanagedType.BStr)] string itemName, [MarshalAs(UnmanagedType.Struct)] out object varOverwrite);
    [ComVisible(false)]
    public delegate void _PowerLogicDocEvents_SaveEventHandler();
    [ComVisible(false)]
    public delegate void _PowerLogicDocEvents_SelectionChangeEventHandler();
    /// <summary>
    /// Matches _PowerLogicViewEvents.Change and takes no arguments, so a handler learns only that
    /// the view changed, not what changed.
    /// </summary>
    [ComVisible(false)]
    public delegate void _PowerLogicViewEvents_ChangeEventHandler();
}
