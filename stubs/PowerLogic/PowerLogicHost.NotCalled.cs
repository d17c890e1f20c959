//*****************************************************************************
// STAND-IN for the PADS Logic host program: the members of its objects that
// CADKit never calls. Each throws NotImplementedException.
//*****************************************************************************
using System;

namespace PowerLogicHost
{
	public partial class PowerLogicApplication
	{
		/// <summary>
		/// Quit throws NotImplementedException in this stub, whereas the PADS Logic application
		/// closes the host program; every other method on these partial classes likewise throws
		/// instead of doing the host's work.
		/// </summary>
		void PowerLogic.IPowerLogicApp.Quit() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.RunMacro(string filename, string macroname) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.ProcessParameter(int parId, object Value) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.ProcessPointer(int typeID, double x, double y, PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		int PowerLogic.IPowerLogicApp.StrNumCmp(string str1, string str2) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.LockServer() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.UnlockServer() { throw new NotImplementedException(); }
		PowerLogic.Measure PowerLogic.IPowerLogicApp.Measure(object Value, string DefaultUnit) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.DisplayLibraryPart(string partname, int hSchDecalWin, int hPcbDecalWin) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.ListLibraryParts(string filter, string filename) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.DisplayLibraryPcbDecal(string decalname, int hPcbDecalWin) { throw new NotImplementedException(); }
		PowerLogic.objects PowerLogic.IPowerLogicApp.GetLibraryItems(PowerLogic.PlogLibraryItemType type, string Name) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.ExportLibraryItems(string filename, PowerLogic.objects pLibItems) { throw new NotImplementedException(); }
		PowerLogic.Library PowerLogic.IPowerLogicApp.CreateLibrary(string filename, bool bReplaceExistedLib) { throw new NotImplementedException(); }
		string PowerLogic.IPowerLogicApp.get_MRU_Entry(int idx) { throw new NotImplementedException(); }
		string PowerLogic.IPowerLogicApp.get_MRU_EntryDisp(int idx) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.Execute(string filename, string arg) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicApp.OnDisableWelcomeScreen(object Value) { throw new NotImplementedException(); }
		PowerLogic.Document PowerLogic.IPowerLogicApp.OpenDocumentNoLock(string filename) { throw new NotImplementedException(); }
		PowerLogic.Document PowerLogic.IPowerLogicApp.OpenTempDocument(string filename) { throw new NotImplementedException(); }
		string PowerLogic.IPowerLogicApp.GetConfigParamString(string sSectionName, string sParamName, string sDefaultValue) { throw new NotImplementedException(); }
		int PowerLogic.IPowerLogicApp.GetConfigParamInt(string sSectionName, string sParamName, int nDefaultValue) { throw new NotImplementedException(); }
		bool PowerLogic.IPowerLogicApp.IsCommandEnabled(int nCommandId) { throw new NotImplementedException(); }
		bool PowerLogic.IPowerLogicApp.IsCommandActive(int nCommandId) { throw new NotImplementedException(); }
		int PowerLogic.IPowerLogicApp.ExecuteEx(string sCommandLine, bool bShowWindow, bool bWaitUntilExit) { throw new NotImplementedException(); }
		/// <summary>
		/// Adding or removing a handler for these application events throws NotImplementedException
		/// in this stub, whereas subscribing on the PADS Logic application object attaches the
		/// handler for events the host raises.
		/// </summary>
		event PowerLogic._PowerLogicAppEvents_OpenDocumentEventHandler PowerLogic._PowerLogicAppEvents_Event.OpenDocument { add { throw new NotImplementedException(); } remove { throw new NotImplementedException(); } }
		event PowerLogic._PowerLogicAppEvents_QuitEventHandler PowerLogic._PowerLogicAppEvents_Event.Quit { add { throw new NotImplementedException(); } remove { throw new NotImplementedException(); } }
		event PowerLogic._PowerLogicAppEvents_ProgressChangeEventHandler PowerLogic._PowerLogicAppEvents_Event.ProgressChange { add { throw new NotImplementedException(); } remove { throw new NotImplementedException(); } }
		event PowerLogic._PowerLogicAppEvents_ServerBusyEventHandler PowerLogic._PowerLogicAppEvents_Event.ServerBusy { add { throw new NotImplementedException(); } remove { throw new NotImplementedException(); } }
		event PowerLogic._PowerLogicAppEvents_OverwriteLibraryItemPromptEventHandler PowerLogic._PowerLogicAppEvents_Event.OverwriteLibraryItemPrompt { add { throw new NotImplementedException(); } remove { throw new NotImplementedException(); } }
	}

	public partial class PowerLogicDocument
	{
		void PowerLogic.IPowerLogicDoc.set_GridY(PowerLogic.PlogGridType type, PowerLogic.PlogUnit unit, double pGridY) { throw new NotImplementedException(); }
		double PowerLogic.IPowerLogicDoc.get_GridY(PowerLogic.PlogGridType type, PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		double PowerLogic.IPowerLogicDoc.get_OriginX(PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		double PowerLogic.IPowerLogicDoc.get_OriginY(PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.Activate() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.ExportASCII(string Name, PowerLogic.PlogASCIIVersion ver) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.ExportNetList(string Path, PowerLogic.PlogNetListVersion ver) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.GenerateECO(string fileToComp, string Path) { throw new NotImplementedException(); }
		PowerLogic.objects PowerLogic.IPowerLogicDoc.GetObjects(PowerLogic.PlogObjectType type, string Name, bool selected) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.Import(string Path) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.ImportASCII(string Path) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.ImportECO(string Path) { throw new NotImplementedException(); }
		/// <summary>
		/// Save throws in this stub, whereas the PADS Logic document writes the design to its file;
		/// here design changes reach the file only through WriteBack, which AddGate,
		/// Attributes.Add, set_PartType and the PCBDecal setter call.
		/// </summary>
		void PowerLogic.IPowerLogicDoc.Save() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.SaveAs(string Name) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.SelectObjects(PowerLogic.PlogObjectType type, string Name, bool Select) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.SaveTemp() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.SaveAsTemp(string Name) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.SaveNoLock() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.SaveAsNoLock(string Name) { throw new NotImplementedException(); }
		bool PowerLogic.IPowerLogicDoc.IntegrityTest() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicDoc.SetColor(PowerLogic.PlogDocumentColor eColorType, int nColor) { throw new NotImplementedException(); }
		int PowerLogic.IPowerLogicDoc.GetColor(PowerLogic.PlogDocumentColor eColorType) { throw new NotImplementedException(); }
		event PowerLogic._PowerLogicDocEvents_SaveEventHandler PowerLogic._PowerLogicDocEvents_Event.Save { add { throw new NotImplementedException(); } remove { throw new NotImplementedException(); } }
		event PowerLogic._PowerLogicDocEvents_SelectionChangeEventHandler PowerLogic._PowerLogicDocEvents_Event.SelectionChange { add { throw new NotImplementedException(); } remove { throw new NotImplementedException(); } }
	}

	public partial class PowerLogicSheet
	{
		void PowerLogic.IPowerLogicSheet.Activate() { throw new NotImplementedException(); }
		PowerLogic.objects PowerLogic.IPowerLogicSheet.GetObjects(PowerLogic.PlogObjectType type, string Name, bool selected) { throw new NotImplementedException(); }
		PowerLogic.Component PowerLogic.IPowerLogicSheet.AddComponent(string partTypeName, string refDes, double PositionX, double PositionY, double DeltaX, double DeltaY, PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
	}

	public partial class PowerLogicGate
	{
		double PowerLogic.IPowerLogicGate.get_PositionY(PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		bool PowerLogic.IPowerLogicGate.get_Visibility(PowerLogic.PlogGateVisibility Item, string attrName) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicGate.set_Visibility(PowerLogic.PlogGateVisibility Item, string attrName, bool pVal) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicGate.Move(double x, double y, PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicGate.Delete() { throw new NotImplementedException(); }
		string PowerLogic.IPowerLogicGate.get_PartType(bool updateCommon, bool keepLocal) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicGate.set_PartType(bool updateCommon, bool keepLocal, string pVal) { throw new NotImplementedException(); }
	}

	public partial class PowerLogicComponent
	{
		void PowerLogic.IPowerLogicComp.Delete() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicComp.set_ZoomSelected(bool bSelect, bool p1) { throw new NotImplementedException(); }
	}

	public partial class PowerLogicObjects
	{
		PowerLogic.PlogObjectType PowerLogic.IPowerLogicObjs.get_ItemType(object index) { throw new NotImplementedException(); }
		int PowerLogic.IPowerLogicObjs.get_Next(int index, PowerLogic.PlogObjectType type) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicObjs.Add(object @object) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicObjs.Merge(PowerLogic.objects objects) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicObjs.Remove(object index) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicObjs.Reset() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicObjs.Select(bool Select) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicObjs.Sort() { throw new NotImplementedException(); }
	}

	public partial class PowerLogicAttributes
	{
		void PowerLogic.IPowerLogicAttrs.Delete(object varIndex) { throw new NotImplementedException(); }
		PowerLogic.Attribute PowerLogic.IPowerLogicAttrs.AddMeasure(string Name, double Value, string PrefixUnit) { throw new NotImplementedException(); }
	}

	public partial class PowerLogicAttribute
	{
	}

	public partial class PowerLogicView
	{
		double PowerLogic.IPowerLogicView.get_TopLeftY(PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		double PowerLogic.IPowerLogicView.get_BottomRightX(PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		double PowerLogic.IPowerLogicView.get_BottomRightY(PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		double PowerLogic.IPowerLogicView.get_PointerX(PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		double PowerLogic.IPowerLogicView.get_PointerY(PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicView.Pan(double x, double y, PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicView.SetExtentsToAll() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicView.SetExtentsToSheet() { throw new NotImplementedException(); }
		void PowerLogic.IPowerLogicView.SetExtents(double TopLeftX, double TopLeftY, double BottomRightX, double BottomRightY, PowerLogic.PlogUnit unit) { throw new NotImplementedException(); }
		event PowerLogic._PowerLogicViewEvents_ChangeEventHandler PowerLogic._PowerLogicViewEvents_Event.Change { add { throw new NotImplementedException(); } remove { throw new NotImplementedException(); } }
	}
}
