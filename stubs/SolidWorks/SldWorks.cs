//*****************************************************************************
// STAND-IN for the SolidWorks host program (ProgID "SldWorks.Application").
// Not the real program: only the types and members CADKit's SolidWorks adapter
// calls. An assembly is an XML file, opened with OpenDoc or named by the
// environment variable SLDWORKS_ASSEMBLY (then it is the active document):
//   <Assembly ActiveConfiguration="Default">
//     <Part File="Bolt.sldprt">
//       <Property Name="PartNo" Value="100-001" />
//       <Property Name="Description" Value="Bolt, long" Configuration="Long" />
//     </Part>
//     <Configuration Name="Default">
//       <Component Name="Bolt-1" File="Bolt.sldprt" Configuration="Long"
//                  Suppressed="false" Hidden="false" Loaded="true">
//         <Component ... />   (children make it a sub-assembly)
//       </Component>
//     </Configuration>
//   </Assembly>
// A Property without Configuration is the part's global custom property.
//*****************************************************************************
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace SldWorks
{
	/// <summary>
	/// The application object that CADKit creates by its ProgID.
	/// </summary>
	[ProgId("SldWorks.Application")]
	public class SldWorks
	{
		public const string strAssemblyVariable = "SLDWORKS_ASSEMBLY";
		private ModelDoc2 pActiveDoc = null;

		public bool Visible { get; set; }

		/// <summary>
		/// A revision recent enough for the adapter to ask components whether they are loaded.
		/// </summary>
		public string RevisionNumber()
		{
			return "20.0.0";
		}

		public object ActiveDoc
		{
			get
			{
				string strFile = Environment.GetEnvironmentVariable(strAssemblyVariable);
				if (pActiveDoc == null && !String.IsNullOrEmpty(strFile))
				{
					OpenDoc(strFile, 2);
				}
				return pActiveDoc;
			}
		}

		/// <summary>
		/// Opens an assembly file and makes it the active document.
		/// </summary>
		public object OpenDoc(string FileName, int Type)
		{
			XmlDocument xmlAssembly = new XmlDocument();
			xmlAssembly.Load(FileName);
			pActiveDoc = new ModelDoc2(Path.GetFullPath(FileName), xmlAssembly.DocumentElement, 2);
			return pActiveDoc;
		}
	}

	/// <summary>
	/// A document: the assembly (type 2) or a part (type 1) with its custom properties.
	/// </summary>
	public class ModelDoc2
	{
		private string strPathName;
		private XmlElement xmlDoc;
		private int nType;

		public ModelDoc2(string strPath, XmlElement xmlElement, int nDocType)
		{
			strPathName = strPath;
			xmlDoc = xmlElement;
			nType = nDocType;
		}

		public new int GetType()
		{
			return nType;
		}

		public string GetPathName()
		{
			return strPathName;
		}

		public bool ShowConfiguration(string strName)
		{
			if (xmlDoc.SelectSingleNode("Configuration[@Name='" + strName + "']") == null)
			{
				return false;
			}
			xmlDoc.SetAttribute("ActiveConfiguration", strName);
			return true;
		}

		public object GetActiveConfiguration()
		{
			XmlElement xmlConfig = (XmlElement)xmlDoc.SelectSingleNode("Configuration[@Name='" + xmlDoc.GetAttribute("ActiveConfiguration") + "']");
			if (xmlConfig == null)
			{
				xmlConfig = (XmlElement)xmlDoc.SelectSingleNode("Configuration");
			}
			return new Configuration(this, xmlConfig);
		}

		public object GetConfigurationNames()
		{
			XmlNodeList xmlConfigs = xmlDoc.SelectNodes("Configuration");
			string[] strNames = new string[xmlConfigs.Count];
			for (int i = 0; i < xmlConfigs.Count; i++)
			{
				strNames[i] = ((XmlElement)xmlConfigs[i]).GetAttribute("Name");
			}
			return strNames;
		}

		public ConfigurationManager ConfigurationManager
		{
			get { return new ConfigurationManager((Configuration)GetActiveConfiguration()); }
		}

		/// <summary>
		/// The names of the document's custom properties, null when it has none.
		/// </summary>
		public object GetCustomInfoNames()
		{
			ArrayList alNames = new ArrayList();
			foreach (XmlElement xmlProp in xmlDoc.SelectNodes("Property"))
			{
				if (!alNames.Contains(xmlProp.GetAttribute("Name")))
				{
					alNames.Add(xmlProp.GetAttribute("Name"));
				}
			}
			return alNames.Count > 0 ? (string[])alNames.ToArray(typeof(string)) : null;
		}

		/// <summary>
		/// The property's value for the configuration ("" = the global value), "" when it has none.
		/// </summary>
		public string GetCustomInfoValue(string Configuration, string FieldName)
		{
			foreach (XmlElement xmlProp in xmlDoc.SelectNodes("Property"))
			{
				if (xmlProp.GetAttribute("Name") == FieldName && xmlProp.GetAttribute("Configuration") == Configuration)
				{
					return xmlProp.GetAttribute("Value");
				}
			}
			return "";
		}

		/// <summary>
		/// The part document of a component file, null when the assembly defines no such part.
		/// </summary>
		public ModelDoc2 GetPartDoc(string strFile)
		{
			foreach (XmlElement xmlPart in xmlDoc.SelectNodes("Part"))
			{
				if (xmlPart.GetAttribute("File").ToLower() == strFile.ToLower())
				{
					return new ModelDoc2(GetComponentPath(strFile), xmlPart, 1);
				}
			}
			return null;
		}

		/// <summary>
		/// A component file's full path: relative names are taken from the assembly's folder.
		/// </summary>
		public string GetComponentPath(string strFile)
		{
			return Path.Combine(Path.GetDirectoryName(strPathName), strFile);
		}
	}

	public class Configuration
	{
		private ModelDoc2 pAssembly;
		private XmlElement xmlConfig;

		public Configuration(ModelDoc2 pAsmDoc, XmlElement xmlElement)
		{
			pAssembly = pAsmDoc;
			xmlConfig = xmlElement;
		}

		public string Name
		{
			get { return xmlConfig.GetAttribute("Name"); }
		}

		public object GetRootComponent()
		{
			return new Component2(pAssembly, xmlConfig);
		}
	}

	public class ConfigurationManager
	{
		private Configuration pActiveConfiguration;

		public ConfigurationManager(Configuration pConfig)
		{
			pActiveConfiguration = pConfig;
		}

		public Configuration ActiveConfiguration
		{
			get { return pActiveConfiguration; }
		}
	}

	/// <summary>
	/// A component of the assembly tree; the root component is the configuration itself.
	/// </summary>
	public class Component2
	{
		private ModelDoc2 pAssembly;
		private XmlElement xmlComp;

		public Component2(ModelDoc2 pAsmDoc, XmlElement xmlElement)
		{
			pAssembly = pAsmDoc;
			xmlComp = xmlElement;
		}

		public object GetChildren()
		{
			XmlNodeList xmlChildren = xmlComp.SelectNodes("Component");
			object[] pChildren = new object[xmlChildren.Count];
			for (int i = 0; i < xmlChildren.Count; i++)
			{
				pChildren[i] = new Component2(pAssembly, (XmlElement)xmlChildren[i]);
			}
			return pChildren;
		}

		public string GetPathName()
		{
			return pAssembly.GetComponentPath(xmlComp.GetAttribute("File"));
		}

		public string Name2
		{
			get { return xmlComp.GetAttribute("Name"); }
		}

		public object GetModelDoc()
		{
			return IsLoaded() ? pAssembly.GetPartDoc(xmlComp.GetAttribute("File")) : null;
		}

		public string ReferencedConfiguration
		{
			get { return xmlComp.GetAttribute("Configuration"); }
		}

		public bool IsSuppressed()
		{
			return xmlComp.GetAttribute("Suppressed") == "true";
		}

		public bool IsHidden(bool ConsiderSuppressed)
		{
			return xmlComp.GetAttribute("Hidden") == "true";
		}

		public bool IsLoaded()
		{
			return xmlComp.GetAttribute("Loaded") != "false";
		}
	}
}
