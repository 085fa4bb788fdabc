// Stand-in for the host IDE's SDK and template engine, which can't be had here: only the members
// that the template, the pattern's classes and the example call, and the host's other namespaces
// that using lines name, declared empty.

namespace Artech.TemplateEngine
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	public class Template
	{
		protected void Write(TextWriter writer, object value)
		{
			writer.Write(value);
		}
	}

	public interface ITemplateInterface
	{
		void CreateEmptyPropertiesTable();
		void RenderCode(TextWriter writer);
		void DisposeDomain();
	}

	public interface ITemplateInfoInterface
	{
		PropertyTable PropertiesObject { get; }
	}

	public interface IMainTemplateInterface
	{
		bool IsMainTemplate { get; }
	}

	public class PropertyTable
	{
		private Dictionary<string, object> m_Values = new Dictionary<string, object>();

		public List<PropertySpec> Properties { get; } = new List<PropertySpec>();

		public object this[string name]
		{
			get
			{
				m_Values.TryGetValue(name, out object value);
				return value;
			}

			set
			{
				m_Values[name] = value;
			}
		}
	}

	public class PropertySpec
	{
		public PropertySpec(string name, Type type, string category, string description)
		{
		}
	}
}

namespace Artech.Architecture.Common.Objects
{
	using System;
	using System.Collections.Generic;

	public class KBModel
	{
		public List<KBObject> Objects { get; } = new List<KBObject>();
	}

	public class KBObject
	{
		public Guid Guid { get; } = Guid.NewGuid();
		public string Name { get; set; }
	}

	public class KBObjectPart
	{
	}
}

namespace Artech.Genexus.Common
{
	using System;

	public static class PartType
	{
		public static readonly Guid GroupStructure = new Guid("72682a94-d51f-4b97-ae1d-d1338327a4c6");
	}

	namespace Parts.SDT { }
	namespace CodeGenerator { }
}

namespace Artech.Genexus.Common.Objects
{
	using System.Linq;
	using Artech.Architecture.Common.Objects;

	public class Attribute : KBObject
	{
		public static Attribute Get(KBModel model, string name)
		{
			return model.Objects.OfType<Attribute>().FirstOrDefault(attribute => attribute.Name == name);
		}
	}
}

namespace Artech.Packages.Patterns.Objects
{
	using System.Xml;
	using Artech.Architecture.Common.Objects;

	public class PatternInstance
	{
		public KBModel Model { get; set; }
		public PatternInstancePart PatternPart { get; set; }
	}

	public class PatternInstancePart : KBObjectPart
	{
		private XmlDocument m_Document;

		public PatternInstancePart(XmlDocument document)
		{
			m_Document = document;
		}

		public XmlDocument ToXmlDocument()
		{
			return m_Document;
		}
	}

	public class PatternInstanceElement
	{
		public string InternalPath { get; set; }
	}
}

namespace Artech.Packages.Patterns.Properties { }
namespace Artech.Architecture
{
	namespace Common { namespace Properties { } namespace Categories { } namespace Collections { } namespace Descriptors { } namespace Services { } }
	namespace Language.Services { }
}
namespace Artech.Udm.Framework.References { }
namespace Artech.Helper { }
namespace Artech.Common
{
	namespace Encoding { }
	namespace Helpers.Structure { }
	namespace Diagnostics { }
}
namespace Artech.UI.Framework
{
	namespace WorkWindows { }
	namespace Explorer.QuickAccess { }
	namespace Extensions { }
	namespace HelperToolWindows { }
	namespace Markers { }
	namespace Menus { }
	namespace Designers { }
	namespace Actions { }
}
