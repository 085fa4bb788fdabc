/*
 * Exercises the DefinitionOAVAttributeSubtypeGroup template end to end, the same way the example
 * program drives it. Each rendering test builds a model and a settings document, fills the
 * template's Instance and Element slots, renders to a string and inspects the parsed XML. Render
 * is shared by the first two tests and also checks that the part's type is the group-structure
 * part type.
 */
namespace PXOAV.Tests
{
	using System.IO;
	using System.Linq;
	using System.Xml;
	using System.Xml.Linq;
	using Artech.Architecture.Common.Objects;
	using Artech.Genexus.Common;
	using Artech.Packages.Patterns.Objects;
	using Artech.TemplateEngine;
	using PuntoExe.Patterns.PXOAV.Objects;
	using Xunit;
	using Attribute = Artech.Genexus.Common.Objects.Attribute;

	public class TemplateTests
	{
		private static XmlDocument Document(string xml)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			return document;
		}

		private static XElement Render(KBModel model, string systemAttributes)
		{
			// Settings always carry the DefinitionAttributes suffix 'Def'. The caller supplies
			// only the SystemAttribute elements, which are spliced in as they are.
			model.Objects.Add(new PXOAVSettings(Document("<Settings><Suffix Name='DefinitionAttributes' Value='Def' />" + systemAttributes + "</Settings>")));
			Template template = TemplatesClassesFactory.GetTemplateInstance("DefinitionOAVAttributeSubtypeGroup");
			((ITemplateInterface)template).CreateEmptyPropertiesTable();
			PropertyTable properties = ((ITemplateInfoInterface)template).PropertiesObject;
			// The definition's prefix is 'Prod', so with suffix 'Def' every expected subtype name
			// ends in 'ProdDef'.
			properties["Instance"] = new PatternInstance { Model = model, PatternPart = new PatternInstancePart(Document("<instance><definition attributesPrefix='Prod' /></instance>")) };
			properties["Element"] = new PatternInstanceElement { InternalPath = "/instance/definition" };
			StringWriter writer = new StringWriter();
			((ITemplateInterface)template).RenderCode(writer);
			// XElement.Parse throws unless the output is a single well-formed root element, so a
			// malformed render fails here before the type check.
			XElement part = XElement.Parse(writer.ToString());
			Assert.Equal(PartType.GroupStructure.ToString(), (string)part.Attribute("type"));
			return part;
		}

		[Fact]
		public void RendersOneSubtypePerSystemAttributeInOrder()
		{
			KBModel model = new KBModel();
			Attribute id = new Attribute { Name = "OAVAttributeId" };
			Attribute name = new Attribute { Name = "OAVAttributeName" };
			// Name is added before id, the reverse of the settings order, so the assertion shows
			// that output order follows the settings and not the model.
			model.Objects.Add(name);
			model.Objects.Add(id);

			XElement part = Render(model, "<SystemAttribute Key='Id' Name='OAVAttributeId' Subtype='AttributeId' /><SystemAttribute Key='Name' Name='OAVAttributeName' Subtype='AttributeName' />");

			// Subtype 'AttributeId' plus prefix 'Prod' plus suffix 'Def' gives
			// 'AttributeIdProdDef', followed by the Guid and name of the model attribute
			// OAVAttributeId. Sequence equality also checks order.
			Assert.Equal(
				new[] { "AttributeIdProdDef " + id.Guid + " OAVAttributeId", "AttributeNameProdDef " + name.Guid + " OAVAttributeName" },
				part.Elements("Subtype").Select(subtype => subtype.Element("Name").Value + " " + subtype.Element("Supertype").Attribute("guid").Value + " " + subtype.Element("Supertype").Value));
		}

		[Fact]
		public void RendersAnEmptyPartWithNoSystemAttributes()
		{
			// With no SystemAttribute elements, the part must still render with the right type,
			// which Render checks, but with no child elements.
			Assert.Empty(Render(new KBModel(), "").Elements());
		}

		[Fact]
		public void GivesNoTemplateForAnUnknownName()
		{
			// An unknown template name is expected to give null rather than throw.
			Assert.Null(TemplatesClassesFactory.GetTemplateInstance("Unknown"));
		}
	}
}
