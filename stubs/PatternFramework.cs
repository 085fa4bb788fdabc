// Stand-in for the pattern framework that this pattern builds on, which can't be had here: its
// general settings, and its namespaces that using lines name, declared empty.

namespace PuntoExe.Patterns.PXTools.Patterns
{
	using System.Xml;

	public static class GlobalConfigGeneral
	{
		public static XmlDocument Settings { get; private set; }

		public static void FromXml(XmlDocument document)
		{
			Settings = document;
		}
	}
}

namespace PuntoExe.Patterns.PXTools
{
	namespace Helper { }
	namespace Definition { }
	namespace Instance { }
	namespace DDT { }
}
