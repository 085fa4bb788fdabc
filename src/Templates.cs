/*
 * Generates the XML text of a group-structure part that declares one subtype for each system
 * attribute configured for the pattern's settings. The template's inputs (Object, Part, Instance,
 * Element) live in a property table that is built per instance and can be replaced, while the info
 * properties are backed by static fields shared by every instance. RenderCode loads the pattern
 * instance and the model's settings, then writes one Part element holding one Subtype element for
 * each system attribute key. TemplatesClassesFactory is the name-based entry point that creates
 * this template.
 */
#pragma warning disable 1591

namespace Artech.TemplateEngine
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Resources;

	using Artech.Architecture.Common.Objects;
	using Artech.Architecture.Common.Properties;
	using Artech.Architecture.Common.Categories;
	using Artech.Genexus.Common;
	using Artech.Genexus.Common.Objects;
	using Artech.Genexus.Common.Parts.SDT;
	using Artech.Udm.Framework;
	using Artech.Udm.Framework.References;
	using Artech.Helper;

	using Artech.Common.Encoding;
	using Artech.Common.Helpers;
	using Artech.Common.Helpers.Structure;
	using Artech.Common.Diagnostics;

	using Artech.Packages.Patterns.Objects;



	using Artech.Architecture.Language.Services;
	using Artech.Genexus.Common.CodeGenerator;
	using PuntoExe.Patterns.PXTools.Helper;
	using PuntoExe.Patterns.PXTools.Patterns;
	using System.Xml;
	using PuntoExe.Patterns.PXTools.Definition;
	using PuntoExe.Patterns.PXTools.Instance;
	using System.Diagnostics.CodeAnalysis;


	using Artech.Architecture.Common.Collections;
	using Artech.Packages.Patterns;
	using Artech.Packages.Patterns.Properties;
	using Artech.UI.Framework;
	using Artech.UI.Framework.WorkWindows;
	using Artech.UI.Framework.Explorer;
	using Artech.UI.Framework.Extensions;
	using Artech.UI.Framework.HelperToolWindows;
	using Artech.UI.Framework.Markers;
	using Artech.UI.Framework.Menus;
	using Artech.UI.Framework.Designers;
	using Artech.UI.Framework.Actions;
	using DDT=PuntoExe.Patterns.PXTools.DDT;
	using Artech.Architecture.Common.Descriptors;
	using Artech.Architecture.Common.Services;
	using Artech.UI.Framework.Explorer.QuickAccess;
	using PuntoExe.Patterns.PXOAV;
	using PuntoExe.Patterns.PXOAV.Objects;
	using PuntoExe.Patterns.PXOAV.Helpers;
	using PuntoExe.Patterns.PXOAV.Configuration;
	using PuntoExe.Patterns.PXOAV.Designs.Definitions.Elements;
	using PuntoExe.Patterns.PXOAV.Designs.Instances;
	using System.Security;
	
	
	
	[System.SerializableAttribute()]
public  class DefinitionOAVAttributeSubtypeGroup : Artech.TemplateEngine.Template , Artech.TemplateEngine.ITemplateInterface, Artech.TemplateEngine.ITemplateInfoInterface, Artech.TemplateEngine.IMainTemplateInterface
{
	/// <summary>
	/// Filled with the four input entries by the field initializer, so a new template already has a
	/// usable table before any property is set.
	/// </summary>
	protected   PropertyTable	m_Properties = CreatePropertiesTable();

	public  DefinitionOAVAttributeSubtypeGroup()
	{
	}



	#region IMainTemplateInterface Members
	public virtual bool IsMainTemplate
	{
		get 
		{
			return true;
		}
	}
	#endregion


	#region ITemplateInfoInterface Members
		/// <summary>
		/// The info properties below read and write static fields, so setting one on any instance
		/// changes it for all instances of this template.
		/// </summary>
		public virtual string DirectoryName
		{
			get
			{
				return myDirectoryName;
			}
			
			set
			{
				myDirectoryName = value;
			}
		}

		public virtual string LanguageString
		{
			get
			{
				return myLanguageString;
			}
			
			set
			{
				myLanguageString = value;
			}
		}

		public virtual string Description
		{
			get
			{
				return myDescription;
			}
			
			set
			{
				myDescription = value;
			}
		}

		public virtual string TargetLanguage
		{
			get
			{
				return myTargetLanguage;
			}
			
			set
			{
				myTargetLanguage = value;
			}
		}

		
		public virtual PropertyTable PropertiesObject
		{
			get
			{
				return m_Properties;
			}
			
			set
			{
				m_Properties = value;
			}
		}
		
		
		[Description("")]
		public virtual KBObject Object
		{
			get
			{
				// The getters cast whatever is stored under the key, so a value of another type
				// stored through the table fails with InvalidCastException here.
				return (KBObject)m_Properties["Object"];
			}
			
			set
			{
				m_Properties["Object"] = value;
			}
		}
		
		[Description("")]
		public virtual KBObjectPart Part
		{
			get
			{
				return (KBObjectPart)m_Properties["Part"];
			}
			
			set
			{
				m_Properties["Part"] = value;
			}
		}
		
		[Description("")]
		public virtual PatternInstance Instance
		{
			get
			{
				return (PatternInstance)m_Properties["Instance"];
			}
			
			set
			{
				m_Properties["Instance"] = value;
			}
		}
		
		[Description("")]
		public virtual PatternInstanceElement Element
		{
			get
			{
				return (PatternInstanceElement)m_Properties["Element"];
			}
			
			set
			{
				m_Properties["Element"] = value;
			}
		}
		
	#endregion


	#region ITemplateInterface Members
	/// <summary>
	/// Replaces the table with a fresh one, dropping any Object, Part, Instance or Element values
	/// set earlier.
	/// </summary>
	public virtual void CreateEmptyPropertiesTable()
	{
		m_Properties = CreatePropertiesTable();
	}

	/// <summary>
	/// Instance and Element must be set before this is called, since both are dereferenced without
	/// a check.
	/// </summary>
	public virtual void RenderCode(TextWriter writer)
	{
		var oavinstance = PXOAVInstance.Load(Instance);
		var oavsettings = PXOAVSettings.Get(Instance.Model);
		// Loads the model's settings into GlobalOAVConfig and GlobalConfigGeneral before the reads
		// of GlobalOAVConfig.Config further down this method.
		GlobalOAVConfig.FromXml(oavsettings);
		GlobalConfigGeneral.FromXml(oavsettings.ToXmlDocument());


		XmlDocument idoc = Instance.PatternPart.ToXmlDocument();
		// Element.InternalPath is used as an XPath query on the instance's XML document, and
		// SelectSingleNode yields null when nothing matches.
		XmlNode inode = idoc.SelectSingleNode(this.Element.InternalPath);
		DktOAVParameters dktoavparams = new DktOAVParameters(oavinstance, inode);

		string attributes_prefix = oavinstance.Definition.AttributesPrefix;
		// The suffix comes from the "DefinitionAttributes" entry combined with the definition's
		// attribute prefix, and is appended to every subtype name written in the loop.
		string definitionattributes_suffix = GlobalOAVConfig.Config.Suffix("DefinitionAttributes",attributes_prefix);
		{
			Write(writer, @"<Part type=""");
			Write(writer, Artech.Genexus.Common.PartType.GroupStructure);
			Write(writer, @""">   
");
		}

		{//LOOP on system attributes
			// Each configured key yields exactly one Subtype element, so two keys give a Part with
			// two Subtype children, and no keys give an empty Part.
			foreach (string syskey in GlobalOAVConfig.Config.SystemOAVAttributeAttributes())
			{
				// Looks up, in the instance's model, the supertype attribute whose name the
				// configuration maps to this key.
				Artech.Genexus.Common.Objects.Attribute system_attribute = Artech.Genexus.Common.Objects.Attribute.Get(dktoavparams.KBModel, GlobalOAVConfig.Config.SystemAttribute(syskey));
				{
					Write(writer, @"	");
					Write(writer, @"<Subtype guid=""");
					// A new GUID is generated for every subtype on every render, so two renders of
					// the same instance produce different subtype GUIDs.
					Write(writer, Guid.NewGuid());
					Write(writer, @""">
		<Name>");
					Write(writer, GlobalOAVConfig.Config.SystemSubtypeAttribute(syskey, definitionattributes_suffix));
					Write(writer, @"</Name>
		<Supertype guid=""");
					// The supertype is referenced by both the attribute's GUID and its name, taken
					// from the attribute found above.
					Write(writer, system_attribute.Guid);
					Write(writer, @""">");
					Write(writer, system_attribute.Name);
					Write(writer, @"</Supertype>
	</Subtype>
");
				}//LOOP on system attributes
			}
		}
		{
			Write(writer, @"</Part>
");
		}
	}

	/// <summary>
	/// Left empty because nothing here holds a domain to release.
	/// </summary>
	public virtual void DisposeDomain()
	{
	}
	#endregion

	#region Static Members
	private static string myDirectoryName = @"P:\Patterns\Vendor\5.0\for Product\DktCompiler\PXOAV\";
	public static string myLanguageString = "C#";
	public static string myDescription = "";
	public static string myTargetLanguage = "GX";
	#endregion

	#region Private
		/// <summary>
		/// Declares the four input entries with their types; the getters and setters above read and
		/// write these keys.
		/// </summary>
		private static PropertyTable CreatePropertiesTable()
		{
			PropertyTable properties = new PropertyTable();

			PropertySpec propertySpec;

			propertySpec = new PropertySpec("Object", typeof(KBObject), "", "");
			properties.Properties.Add(propertySpec);
			
			propertySpec = new PropertySpec("Part", typeof(KBObjectPart), "", "");
			properties.Properties.Add(propertySpec);
			
			propertySpec = new PropertySpec("Instance", typeof(PatternInstance), "", "");
			properties.Properties.Add(propertySpec);
			
			propertySpec = new PropertySpec("Element", typeof(PatternInstanceElement), "", "");
			properties.Properties.Add(propertySpec);
			
			return properties;
		}
	#endregion
}
[System.SerializableAttribute()]
public class TemplatesClassesFactory
{
	private TemplatesClassesFactory(){}
	
	/// <summary>
	/// Matches the template name by exact, case-sensitive comparison and returns a new instance on
	/// each call, or null for any other name.
	/// </summary>
	public static Template GetTemplateInstance(string templateName)
	{
		if (templateName == "DefinitionOAVAttributeSubtypeGroup")
			return new DefinitionOAVAttributeSubtypeGroup();
		else
			return null;
	}
}
}
