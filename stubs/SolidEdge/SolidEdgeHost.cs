//*****************************************************************************
// STAND-IN for the Solid Edge host program (ProgID "SolidEdge.Application").
// Not the real program: only the types and members CADKit's Solid Edge adapter
// calls. An assembly is an XML file, opened with Documents.Open or named by the
// environment variable SOLIDEDGE_ASSEMBLY (then it is the active document):
//   <Assembly ActiveConfiguration="Default">
//     <Part File="Bolt.par" Hardware="true">   (also a sub-assembly's properties)
//       <Property Set="Custom" Name="PartNo" Value="100-001" />
//     </Part>
//     <Configuration Name="Default">
//       <Component Name="Bolt.par:1" File="Bolt.par" Hidden="false">
//         <Component ... />   (children make it a sub-assembly)
//       </Component>
//     </Configuration>
//   </Assembly>
// The occurrences are the components of the active configuration.
//*****************************************************************************
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using SolidEdgeAssembly;
using SolidEdgePart;

namespace SolidEdgeFramework
{
	public enum DocumentTypeConstants
	{
		igAssemblyDocument
	}

	/// <summary>
	/// The application object that CADKit creates by its ProgID.
	/// </summary>
	[ProgId("SolidEdge.Application")]
	public class Application
	{
		public const string strAssemblyVariable = "SOLIDEDGE_ASSEMBLY";
		private Documents pDocuments = new Documents();

		public bool Visible { get; set; }

		public string Version
		{
			get { return "Stand-in"; }
		}

		public Documents Documents
		{
			get { return pDocuments; }
		}

		public object ActiveDocument
		{
			get
			{
				string strFile = Environment.GetEnvironmentVariable(strAssemblyVariable);
				if (pDocuments.pActiveDocument == null && !String.IsNullOrEmpty(strFile))
				{
					pDocuments.Open(strFile, null, null, null, null, null);
				}
				return pDocuments.pActiveDocument;
			}
		}

		public DocumentTypeConstants ActiveDocumentType
		{
			get { return DocumentTypeConstants.igAssemblyDocument; }
		}
	}

	public class Documents
	{
		public AssemblyDocument pActiveDocument = null;

		/// <summary>
		/// Opens an assembly file and makes it the active document.
		/// </summary>
		public object Open(string Filename, object DocRelationAutoServer, object AltPath, object RecognizeFeaturesIfPartTemplate, object RevisionRuleOption, object StopFileOpenIfRevisionRuleNotApplicable)
		{
			XmlDocument xmlAssembly = new XmlDocument();
			xmlAssembly.Load(Filename);
			pActiveDocument = new AssemblyDocument(Path.GetFullPath(Filename), xmlAssembly.DocumentElement);
			return pActiveDocument;
		}
	}

	/// <summary>
	/// A part's properties, one Properties set per Set name.
	/// </summary>
	public class PropertySets : IEnumerable
	{
		private ArrayList alSets = new ArrayList();

		public PropertySets(XmlElement xmlPart)
		{
			foreach (XmlElement xmlProp in xmlPart.SelectNodes("Property"))
			{
				string strSet = xmlProp.HasAttribute("Set") ? xmlProp.GetAttribute("Set") : "Custom";
				Properties pSet = null;
				foreach (Properties pExisting in alSets)
				{
					if (pExisting.Name == strSet) { pSet = pExisting; }
				}
				if (pSet == null)
				{
					pSet = new Properties(strSet);
					alSets.Add(pSet);
				}
				pSet.alProperties.Add(new Property(xmlProp.GetAttribute("Name"), xmlProp.GetAttribute("Value")));
			}
		}

		public IEnumerator GetEnumerator()
		{
			return alSets.GetEnumerator();
		}
	}

	public class Properties : IEnumerable
	{
		private string strName;
		public ArrayList alProperties = new ArrayList();

		public Properties(string strSetName)
		{
			strName = strSetName;
		}

		public string Name
		{
			get { return strName; }
		}

		public int Count
		{
			get { return alProperties.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return alProperties.GetEnumerator();
		}
	}

	public class Property
	{
		private string strName;
		private object pValue;

		public Property(string strPropName, object pPropValue)
		{
			strName = strPropName;
			pValue = pPropValue;
		}

		public string Name
		{
			get { return strName; }
		}

		public object Value
		{
			get { return pValue; }
		}
	}
}

namespace SolidEdgeAssembly
{
	public class AssemblyDocument
	{
		private string strFullName;
		private XmlElement xmlAssembly;

		public AssemblyDocument(string strPath, XmlElement xmlElement)
		{
			strFullName = strPath;
			xmlAssembly = xmlElement;
		}

		public string FullName
		{
			get { return strFullName; }
		}

		public object Properties
		{
			get { return new SolidEdgeFramework.PropertySets(xmlAssembly); }
		}

		public IEnumerable Configurations
		{
			get
			{
				ArrayList alConfigs = new ArrayList();
				foreach (XmlElement xmlConfig in xmlAssembly.SelectNodes("Configuration"))
				{
					alConfigs.Add(new Configuration(xmlConfig.GetAttribute("Name")));
				}
				return alConfigs;
			}
		}

		public IEnumerable Occurrences
		{
			get
			{
				XmlElement xmlConfig = (XmlElement)xmlAssembly.SelectSingleNode("Configuration[@Name='" + xmlAssembly.GetAttribute("ActiveConfiguration") + "']");
				if (xmlConfig == null)
				{
					xmlConfig = (XmlElement)xmlAssembly.SelectSingleNode("Configuration");
				}
				ArrayList alOccurrences = new ArrayList();
				foreach (XmlElement xmlComp in xmlConfig.SelectNodes("Component"))
				{
					alOccurrences.Add(new Occurrence(this, xmlComp));
				}
				return alOccurrences;
			}
		}

		/// <summary>
		/// The document of a component: a sub-assembly (its properties from the Part entry of its
		/// file, if any), or a part, null when the assembly defines no such part.
		/// </summary>
		public object GetComponentDocument(XmlElement xmlComp)
		{
			XmlElement xmlPart = null;
			foreach (XmlElement xmlNode in xmlAssembly.SelectNodes("Part"))
			{
				if (xmlNode.GetAttribute("File").ToLower() == xmlComp.GetAttribute("File").ToLower())
				{
					xmlPart = xmlNode;
				}
			}
			if (xmlComp.SelectSingleNode("Component") != null)
			{
				return new AssemblyDocument(GetComponentPath(xmlComp.GetAttribute("File")), xmlPart != null ? xmlPart : xmlComp.OwnerDocument.CreateElement("Part"));
			}
			return xmlPart != null ? new PartDocument(xmlPart) : null;
		}

		/// <summary>
		/// A component file's full path: relative names are taken from the assembly's folder.
		/// </summary>
		public string GetComponentPath(string strFile)
		{
			return Path.Combine(Path.GetDirectoryName(strFullName), strFile);
		}
	}

	public class Configuration
	{
		private string strName;

		public Configuration(string strConfigName)
		{
			strName = strConfigName;
		}

		public string Name
		{
			get { return strName; }
		}
	}

	/// <summary>
	/// A top-level component; one with children is a sub-assembly.
	/// </summary>
	public class Occurrence
	{
		private const int nTypePart = -1879909117;
		private const int nTypeSubassembly = -1879909116;
		private AssemblyDocument pAssembly;
		private XmlElement xmlComp;

		public Occurrence(AssemblyDocument pAsmDoc, XmlElement xmlElement)
		{
			pAssembly = pAsmDoc;
			xmlComp = xmlElement;
		}

		public int Type
		{
			get { return xmlComp.SelectSingleNode("Component") != null ? nTypeSubassembly : nTypePart; }
		}

		public object OccurrenceDocument
		{
			get { return pAssembly.GetComponentDocument(xmlComp); }
		}

		public string Name
		{
			get { return xmlComp.GetAttribute("Name"); }
		}

		public string OccurrenceFileName
		{
			get { return pAssembly.GetComponentPath(xmlComp.GetAttribute("File")); }
		}

		public SubOccurrences SubOccurrences
		{
			get { return new SubOccurrences(pAssembly, xmlComp); }
		}

		public bool Visible
		{
			get { return xmlComp.GetAttribute("Hidden") != "true"; }
		}
	}

	public class SubOccurrences : IEnumerable
	{
		private ArrayList alSubOccurrences = new ArrayList();

		public SubOccurrences(AssemblyDocument pAsmDoc, XmlElement xmlParent)
		{
			foreach (XmlElement xmlComp in xmlParent.SelectNodes("Component"))
			{
				alSubOccurrences.Add(new SubOccurrence(pAsmDoc, xmlComp));
			}
		}

		public IEnumerator GetEnumerator()
		{
			return alSubOccurrences.GetEnumerator();
		}
	}

	public class SubOccurrence
	{
		private AssemblyDocument pAssembly;
		private XmlElement xmlComp;

		public SubOccurrence(AssemblyDocument pAsmDoc, XmlElement xmlElement)
		{
			pAssembly = pAsmDoc;
			xmlComp = xmlElement;
		}

		public bool Subassembly
		{
			get { return xmlComp.SelectSingleNode("Component") != null; }
		}

		public SubOccurrences SubOccurrences
		{
			get { return new SubOccurrences(pAssembly, xmlComp); }
		}

		public string Name
		{
			get { return xmlComp.GetAttribute("Name"); }
		}

		public string SubOccurrenceFileName
		{
			get { return pAssembly.GetComponentPath(xmlComp.GetAttribute("File")); }
		}

		public object SubOccurrenceDocument
		{
			get { return pAssembly.GetComponentDocument(xmlComp); }
		}

		public bool Visible
		{
			get { return xmlComp.GetAttribute("Hidden") != "true"; }
		}
	}
}

namespace SolidEdgePart
{
	public class PartDocument
	{
		private System.Xml.XmlElement xmlPart;

		public PartDocument(System.Xml.XmlElement xmlElement)
		{
			xmlPart = xmlElement;
		}

		public bool HardwareFile
		{
			get { return xmlPart.GetAttribute("Hardware") == "true"; }
		}

		public object Properties
		{
			get { return new SolidEdgeFramework.PropertySets(xmlPart); }
		}
	}
}
