/*
 * These are COM interop declarations for driving PowerLogic through automation. Each creatable
 * name is an interface with the same GUID as a default dual interface, tied by CoClass to its
 * class, so `new Application()` creates the COM object. Where the coclass raises events, the event
 * interface is inherited too, so a single reference exposes both methods and events. Event
 * interfaces name a provider type through ComEventInterface, and that provider connects handlers
 * to the object's connection point. Attribute is the one interface here with no coclass.
 */
namespace PowerLogic
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Coclass interfaces: each is the default dual interface of its coclass (same IID), joined
	/// with the coclass's event interface where it has one. Callers and hosts use these names.
	/// </summary>
	[ComImport, Guid("91D6BD02-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(ApplicationClass))]
	public interface Application : IPowerLogicApp, _PowerLogicAppEvents_Event
	{
	}

	/// <summary>
	/// Document adds save and selection-change events to its default interface, and View adds
	/// change events.
	/// </summary>
	[ComImport, Guid("91D6BD04-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(DocumentClass))]
	public interface Document : IPowerLogicDoc, _PowerLogicDocEvents_Event
	{
	}

	[ComImport, Guid("91D6BD06-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(ViewClass))]
	public interface View : IPowerLogicView, _PowerLogicViewEvents_Event
	{
	}

	/// <summary>
	/// From objects through Fields, none of the coclasses have an event interface, so each of these
	/// names carries only the default interface.
	/// </summary>
	[ComImport, Guid("91D6BD08-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(objectsClass))]
	public interface objects : IPowerLogicObjs
	{
	}

	[ComImport, Guid("91D6BD09-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(ComponentClass))]
	public interface Component : IPowerLogicComp
	{
	}

	[ComImport, Guid("91D6BD0B-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(PinClass))]
	public interface Pin : IPowerLogicPin
	{
	}

	[ComImport, Guid("91D6BD0C-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(SheetsClass))]
	public interface Sheets : IPowerLogicSheets
	{
	}

	[ComImport, Guid("91D6BD0D-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(SheetClass))]
	public interface Sheet : IPowerLogicSheet
	{
	}

	[ComImport, Guid("91D6BD0E-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(AttributesClass))]
	public interface Attributes : IPowerLogicAttrs
	{
	}

	[ComImport, Guid("91D6BD10-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(GateClass))]
	public interface Gate : IPowerLogicGate
	{
	}

	[ComImport, Guid("91D6BD2B-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(MeasureClass))]
	public interface Measure : IPowerLogicMeasure
	{
	}

	[ComImport, Guid("91D6BD2D-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(AttributeTypesClass))]
	public interface AttributeTypes : IPowerLogicAttrTypes
	{
	}

	[ComImport, Guid("91D6BD31-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(LibraryClass))]
	public interface Library : IPowerLogicLibrary
	{
	}

	[ComImport, Guid("91D6BD35-246D-11D2-8643-3AE4EC000000"), CoClass(typeof(FieldsClass))]
	public interface Fields : IPowerLogicFields
	{
	}

	/// <summary>
	/// An attribute is only handed out by Attributes (Add, AddMeasure, enumeration), so it has no
	/// creatable coclass.
	/// </summary>
	[ComImport, Guid("91D6BD0F-246D-11D2-8643-3AE4EC000000")]
	public interface Attribute : IPowerLogicAttr
	{
	}

	/// <summary>
	/// This shares its GUID with Attribute, so a cast to either one queries the same IID. FDual
	/// allows calls either through the vtable or late-bound through IDispatch with the DispIds
	/// below.
	/// </summary>
	[ComImport]
	[Guid("91D6BD0F-246D-11D2-8643-3AE4EC000000")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPowerLogicAttr
	{
		/// <summary>
		/// DispIds must match the type library; a wrong number makes late-bound calls fail or reach
		/// the wrong member.
		/// </summary>
		[DispId(20001)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Value is marshalled as a VARIANT. It arrives as a boxed object whose runtime type
		/// depends on the attribute, so callers must check or convert it.
		/// </summary>
		[DispId(20002)]
		object Value { [return: MarshalAs(UnmanagedType.Struct)] get; }
	}

	/// <summary>
	/// Event interfaces: the runtime hands subscriptions to the EventProvider named in
	/// ComEventInterface, which advises the matching sink helper on the connection point.
	/// </summary>
	[ComEventInterface(typeof(_PowerLogicAppEvents), typeof(_PowerLogicAppEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _PowerLogicAppEvents_Event
	{
		/// <summary>
		/// Each delegate type fixes the handler signature for its event. Adding the first handler
		/// makes the provider advise the connection point.
		/// </summary>
		event _PowerLogicAppEvents_OpenDocumentEventHandler OpenDocument;
		event _PowerLogicAppEvents_QuitEventHandler Quit;
		event _PowerLogicAppEvents_ProgressChangeEventHandler ProgressChange;
		event _PowerLogicAppEvents_ServerBusyEventHandler ServerBusy;
		event _PowerLogicAppEvents_OverwriteLibraryItemPromptEventHandler OverwriteLibraryItemPrompt;
	}

	[ComEventInterface(typeof(_PowerLogicDocEvents), typeof(_PowerLogicDocEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _PowerLogicDocEvents_Event
	{
		event _PowerLogicDocEvents_SaveEventHandler Save;
		event _PowerLogicDocEvents_SelectionChangeEventHandler SelectionChange;
	}

	[ComEventInterface(typeof(_PowerLogicViewEvents), typeof(_PowerLogicViewEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _PowerLogicViewEvents_Event
	{
		event _PowerLogicViewEvents_ChangeEventHandler Change;
	}
}
