namespace PuntoExe.Patterns.PXOAV.Designs.Instances
{
	using System.Xml;
	using Artech.Packages.Patterns.Objects;
	using PuntoExe.Patterns.PXOAV.Designs.Definitions.Elements;

	/// <summary>
	/// An OAV pattern instance, loaded from the XML of the pattern instance's part.
	/// </summary>
	public class PXOAVInstance
	{
		private PatternInstance m_Instance;
		private DefinitionElement m_Definition;

		public PatternInstance Instance
		{
			get
			{
				return m_Instance;
			}
		}

		public DefinitionElement Definition
		{
			get
			{
				return m_Definition;
			}
		}

		public static PXOAVInstance Load(PatternInstance instance)
		{
			XmlDocument document = instance.PatternPart.ToXmlDocument();
			PXOAVInstance oavinstance = new PXOAVInstance();
			oavinstance.m_Instance = instance;
			oavinstance.m_Definition = new DefinitionElement((XmlElement)document.SelectSingleNode("/instance/definition"));
			return oavinstance;
		}
	}
}

namespace PuntoExe.Patterns.PXOAV.Designs.Definitions.Elements
{
	using System.Xml;

	/// <summary>
	/// The definition element of an OAV instance.
	/// </summary>
	public class DefinitionElement
	{
		private XmlElement m_Element;

		public DefinitionElement(XmlElement element)
		{
			m_Element = element;
		}

		public string AttributesPrefix
		{
			get
			{
				return m_Element.GetAttribute("attributesPrefix");
			}
		}
	}
}

namespace PuntoExe.Patterns.PXOAV.Objects
{
	using System.Linq;
	using System.Xml;
	using Artech.Architecture.Common.Objects;

	/// <summary>
	/// The pattern's settings object, held by the model, with its settings document.
	/// </summary>
	public class PXOAVSettings : KBObject
	{
		private XmlDocument m_Document;

		public PXOAVSettings(XmlDocument document)
		{
			m_Document = document;
		}

		public static PXOAVSettings Get(KBModel model)
		{
			return model.Objects.OfType<PXOAVSettings>().FirstOrDefault();
		}

		public XmlDocument ToXmlDocument()
		{
			return m_Document;
		}
	}
}

namespace PuntoExe.Patterns.PXOAV.Configuration
{
	using System.Collections.Generic;
	using System.Xml;
	using PuntoExe.Patterns.PXOAV.Objects;

	/// <summary>
	/// The OAV configuration read from the settings document: the suffixes and the system
	/// attributes, each with its key, the model's attribute that is its supertype and its subtype.
	/// </summary>
	public class GlobalOAVConfig
	{
		private XmlDocument m_Document;

		public static GlobalOAVConfig Config { get; private set; }

		public static void FromXml(PXOAVSettings settings)
		{
			Config = new GlobalOAVConfig();
			Config.m_Document = settings.ToXmlDocument();
		}

		public string Suffix(string name, string prefix)
		{
			return prefix + Find("Suffix", "Name", name).GetAttribute("Value");
		}

		public IEnumerable<string> SystemOAVAttributeAttributes()
		{
			foreach (XmlElement element in m_Document.SelectNodes("/Settings/SystemAttribute"))
				yield return element.GetAttribute("Key");
		}

		public string SystemAttribute(string key)
		{
			return Find("SystemAttribute", "Key", key).GetAttribute("Name");
		}

		public string SystemSubtypeAttribute(string key, string suffix)
		{
			return Find("SystemAttribute", "Key", key).GetAttribute("Subtype") + suffix;
		}

		private XmlElement Find(string elementName, string attributeName, string value)
		{
			foreach (XmlElement element in m_Document.SelectNodes("/Settings/" + elementName))
				if (element.GetAttribute(attributeName) == value)
					return element;
			return null;
		}
	}
}

namespace PuntoExe.Patterns.PXOAV.Helpers
{
	using System.Xml;
	using Artech.Architecture.Common.Objects;
	using PuntoExe.Patterns.PXOAV.Designs.Instances;

	/// <summary>
	/// The parameters of a render: the model of the instance that the OAV instance was loaded from.
	/// </summary>
	public class DktOAVParameters
	{
		private PXOAVInstance m_Instance;

		public DktOAVParameters(PXOAVInstance instance, XmlNode node)
		{
			m_Instance = instance;
		}

		public KBModel KBModel
		{
			get
			{
				return m_Instance.Instance.Model;
			}
		}
	}
}
