//*****************************************************************************
// STAND-IN for the PADS Logic host program (ProgID "PowerLogic.Application").
// Not the real program: it only lets CADKit's PADS adapter run. Its active
// document is a small XML design file, named by the environment variable
// POWERLOGIC_DESIGN or opened with OpenDocument:
//   <Design>
//     <Sheet Name="Sheet1">
//       <Component Name="R1" PartType="RES-0603" PartTypeLogic="RES" PCBDecal="R0603" Selected="false">
//         <Attribute Name="Value" Value="10k" />
//       </Component>
//     </Sheet>
//   </Design>
// AddGate, Attributes.Add, set_PartType and PCBDecal change the design and
// write it back. Members CADKit never calls throw NotImplementedException.
//*****************************************************************************
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using PowerLogic;

namespace PowerLogicHost
{
	/// <summary>
	/// The application object that CADKit creates by its ProgID.
	/// </summary>
	[ProgId("PowerLogic.Application")]
	public partial class PowerLogicApplication : PowerLogic.Application
	{
		public const string strDesignVariable = "POWERLOGIC_DESIGN";
		private PowerLogicDocument pDocument = null;

		public bool Visible { get; set; }

		public string Version
		{
			get { return "Stand-in"; }
		}

		/// <summary>
		/// The document opened last, else the design file the environment names, else none.
		/// </summary>
		public Document ActiveDocument
		{
			get
			{
				string strFile = Environment.GetEnvironmentVariable(strDesignVariable);
				if (pDocument == null && !String.IsNullOrEmpty(strFile))
				{
					pDocument = new PowerLogicDocument(strFile);
				}
				return pDocument;
			}
		}

		public Document OpenDocument(string filename)
		{
			pDocument = new PowerLogicDocument(filename);
			return pDocument;
		}

		/// <summary>
		/// Menu commands act on the host's screen, which the stand-in does not have.
		/// </summary>
		public void ProcessCommand(int cmdId)
		{
		}
	}

	/// <summary>
	/// A design file: its sheets and their components.
	/// </summary>
	public partial class PowerLogicDocument : Document
	{
		private string strFile;
		private XmlDocument xmlDesign = new XmlDocument();

		public PowerLogicDocument(string strFileName)
		{
			strFile = System.IO.Path.GetFullPath(strFileName);
			if (System.IO.File.Exists(strFile))
			{
				xmlDesign.Load(strFile);
			}
			else
			{
				xmlDesign.LoadXml("<Design><Sheet Name=\"Sheet1\" /></Design>");
			}
		}

		public string FullName
		{
			get { return strFile; }
		}

		public Sheet ActiveSheet
		{
			get { return new PowerLogicSheet(this, (XmlElement)xmlDesign.DocumentElement.SelectSingleNode("Sheet")); }
		}

		public objects Components
		{
			get { return new PowerLogicObjects(this, xmlDesign.DocumentElement.SelectNodes("Sheet/Component")); }
		}

		public View ActiveView
		{
			get { return new PowerLogicView(); }
		}

		/// <summary>
		/// Writes the design back to its file after a change.
		/// </summary>
		public void WriteBack()
		{
			xmlDesign.Save(strFile);
		}

		/// <summary>
		/// The next free reference designator with the given prefix.
		/// </summary>
		public string GetNextRefdes(string strPrefix)
		{
			int nNumber = 1;
			while (xmlDesign.DocumentElement.SelectSingleNode("Sheet/Component[@Name='" + strPrefix + nNumber.ToString() + "']") != null)
			{
				nNumber++;
			}
			return strPrefix + nNumber.ToString();
		}
	}

	public partial class PowerLogicSheet : Sheet
	{
		private PowerLogicDocument pDocument;
		private XmlElement xmlSheet;

		public PowerLogicSheet(PowerLogicDocument pDoc, XmlElement xmlElement)
		{
			pDocument = pDoc;
			xmlSheet = xmlElement;
		}

		public objects Components
		{
			get { return new PowerLogicObjects(pDocument, xmlSheet.SelectNodes("Component")); }
		}

		/// <summary>
		/// Places a new component of the part type; without a reference designator it gets the next free "U" number.
		/// </summary>
		public Gate AddGate(string partTypeName, string refDes, int gateIndex, double PositionX, double PositionY, PlogUnit unit)
		{
			XmlElement xmlComp = xmlSheet.OwnerDocument.CreateElement("Component");
			xmlComp.SetAttribute("Name", refDes.Length > 0 ? refDes : pDocument.GetNextRefdes("U"));
			xmlComp.SetAttribute("PartType", partTypeName);
			xmlSheet.AppendChild(xmlComp);
			pDocument.WriteBack();
			return new PowerLogicGate(new PowerLogicComponent(pDocument, xmlComp));
		}
	}

	public partial class PowerLogicGate : Gate
	{
		private PowerLogicComponent pComponent;

		public PowerLogicGate(PowerLogicComponent pComp)
		{
			pComponent = pComp;
		}

		public PowerLogic.Component Component
		{
			get { return pComponent; }
		}

		public bool selected
		{
			get { return pComponent.selected; }
			set { pComponent.selected = value; }
		}
	}

	public partial class PowerLogicComponent : PowerLogic.Component
	{
		private PowerLogicDocument pDocument;
		private XmlElement xmlComp;

		public PowerLogicComponent(PowerLogicDocument pDoc, XmlElement xmlElement)
		{
			pDocument = pDoc;
			xmlComp = xmlElement;
		}

		public string Name
		{
			get { return xmlComp.GetAttribute("Name"); }
		}

		/// <summary>
		/// Selection is screen state: it is kept in the loaded design but not written back by itself.
		/// </summary>
		public bool selected
		{
			get { return xmlComp.GetAttribute("Selected") == "true"; }
			set { xmlComp.SetAttribute("Selected", value ? "true" : "false"); }
		}

		public PowerLogic.Attributes Attributes
		{
			get { return new PowerLogicAttributes(pDocument, xmlComp); }
		}

		public string PCBDecal
		{
			get { return xmlComp.GetAttribute("PCBDecal"); }
			set { xmlComp.SetAttribute("PCBDecal", value); pDocument.WriteBack(); }
		}

		public string PartTypeLogic
		{
			get { return xmlComp.GetAttribute("PartTypeLogic"); }
		}

		public string get_PartType(bool updateCommon, bool keepLocal)
		{
			return xmlComp.GetAttribute("PartType");
		}

		public void set_PartType(bool updateCommon, bool keepLocal, string pVal)
		{
			xmlComp.SetAttribute("PartType", pVal);
			pDocument.WriteBack();
		}
	}

	public partial class PowerLogicObjects : objects
	{
		private ArrayList alComponents = new ArrayList();

		public PowerLogicObjects(PowerLogicDocument pDoc, XmlNodeList xmlComps)
		{
			foreach (XmlElement xmlComp in xmlComps)
			{
				alComponents.Add(new PowerLogicComponent(pDoc, xmlComp));
			}
		}

		public int Count
		{
			get { return alComponents.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return alComponents.GetEnumerator();
		}
	}

	public partial class PowerLogicAttributes : PowerLogic.Attributes
	{
		private PowerLogicDocument pDocument;
		private XmlElement xmlComp;

		public PowerLogicAttributes(PowerLogicDocument pDoc, XmlElement xmlElement)
		{
			pDocument = pDoc;
			xmlComp = xmlElement;
		}

		public int Count
		{
			get { return xmlComp.SelectNodes("Attribute").Count; }
		}

		public IEnumerator GetEnumerator()
		{
			ArrayList alAttributes = new ArrayList();
			foreach (XmlElement xmlAttr in xmlComp.SelectNodes("Attribute"))
			{
				alAttributes.Add(new PowerLogicAttribute(xmlAttr));
			}
			return alAttributes.GetEnumerator();
		}

		/// <summary>
		/// Sets the attribute's value, adding the attribute when the component lacks it.
		/// </summary>
		public PowerLogic.Attribute Add(string Name, object Value)
		{
			XmlElement xmlAttr = null;
			foreach (XmlElement xmlNode in xmlComp.SelectNodes("Attribute"))
			{
				if (xmlNode.GetAttribute("Name").ToLower() == Name.ToLower())
				{
					xmlAttr = xmlNode;
				}
			}
			if (xmlAttr == null)
			{
				xmlAttr = (XmlElement)xmlComp.AppendChild(xmlComp.OwnerDocument.CreateElement("Attribute"));
				xmlAttr.SetAttribute("Name", Name);
			}
			xmlAttr.SetAttribute("Value", Convert.ToString(Value));
			pDocument.WriteBack();
			return new PowerLogicAttribute(xmlAttr);
		}
	}

	public partial class PowerLogicAttribute : PowerLogic.Attribute
	{
		private XmlElement xmlAttr;

		public PowerLogicAttribute(XmlElement xmlElement)
		{
			xmlAttr = xmlElement;
		}

		public string Name
		{
			get { return xmlAttr.GetAttribute("Name"); }
		}

		public object Value
		{
			get { return xmlAttr.GetAttribute("Value"); }
		}
	}

	/// <summary>
	/// The stand-in draws nothing, so a refresh has nothing to redraw.
	/// </summary>
	public partial class PowerLogicView : View
	{
		public void Refresh()
		{
		}
	}
}
