// Does the host's part: builds the model, loads the template by name, fills its slots and renders it.
// Usage: <settings.xml> <instance.xml> <element path> <attribute name>...

namespace PXOAV.Example
{
	using System;
	using System.Xml;
	using Artech.Architecture.Common.Objects;
	using Artech.Packages.Patterns.Objects;
	using Artech.TemplateEngine;
	using PuntoExe.Patterns.PXOAV.Objects;

	public static class Program
	{
		public static void Main(string[] args)
		{
			XmlDocument settings = new XmlDocument();
			settings.Load(args[0]);
			XmlDocument instance = new XmlDocument();
			instance.Load(args[1]);

			KBModel model = new KBModel();
			model.Objects.Add(new PXOAVSettings(settings));
			for (int i = 3; i < args.Length; i++)
				model.Objects.Add(new Artech.Genexus.Common.Objects.Attribute { Name = args[i] });

			Template template = TemplatesClassesFactory.GetTemplateInstance("DefinitionOAVAttributeSubtypeGroup");
			ITemplateInterface main = (ITemplateInterface)template;
			main.CreateEmptyPropertiesTable();
			PropertyTable properties = ((ITemplateInfoInterface)template).PropertiesObject;
			properties["Instance"] = new PatternInstance { Model = model, PatternPart = new PatternInstancePart(instance) };
			properties["Element"] = new PatternInstanceElement { InternalPath = args[2] };
			main.RenderCode(Console.Out);
			main.DisposeDomain();
		}
	}
}
