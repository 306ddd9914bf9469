/*
 * Saves one command schema as an XML SchemaItem element and rebuilds it from one. ConvertTo
 * records the owning database's connection string and provider type, then the command's owner and
 * name. ConvertFrom recreates the provider by reflection and gives it and the connection string to
 * a new DatabaseSchema. It returns the command found through that database's Commands indexer, or
 * null when the element lacks what is needed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Resources;
using System.Reflection;

namespace SchemaExplorer 
{
	public class CommandSchemaTypeConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{			
			if (sourceType == typeof(XmlNode))
			{
				return true;
			}

			return base.CanConvertFrom (context, sourceType);
		}


		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(XmlNode))
			{
				return true;
			}
		
			return base.CanConvertTo (context, destinationType);
		}


		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{			
			if (value is XmlNode) 
			{
				XmlNode node = (XmlNode)value;
				
				string connectionString = "";
				string providerType = "";
				string ownerName = "";
				string commandName = "";
				
				if (node.SelectSingleNode("ConnectionString") != null)
				{
					connectionString = node.SelectSingleNode("ConnectionString").InnerText;
				}

				if (node.SelectSingleNode("ProviderType") != null)
				{
					providerType = node.SelectSingleNode("ProviderType").InnerText;
				}

				if (node.SelectSingleNode("SelectedItem/Owner") != null)
				{
					ownerName = node.SelectSingleNode("SelectedItem/Owner").InnerText;
				}

				// The name comes from SelectedItem first, and from SelectedCommand only when
				// SelectedItem has no Name, so both layouts load. The owner is read only from
				// SelectedItem.
				if (node.SelectSingleNode("SelectedItem/Name") != null)
				{
					commandName = node.SelectSingleNode("SelectedItem/Name").InnerText;
				}
				else if (node.SelectSingleNode("SelectedCommand/Name") != null)
				{
					commandName = node.SelectSingleNode("SelectedCommand/Name").InnerText;
				}
				
				// Without both a connection string and a provider type no database can be built,
				// so null is returned.
				if (connectionString.Length > 0 && providerType.Length > 0)
				{	
					DatabaseSchema database = new DatabaseSchema();
					Type objectType = null;
					string[] nameTokens = providerType.Split(',');

					// For example, "Ns.Provider,ProviderAssembly" splits into a type name and an
					// assembly name. A value with no comma or with extra commas returns null.
					if (nameTokens.Length == 2)
					{
						Assembly assembly = Assembly.LoadWithPartialName(nameTokens[1]);
						if (assembly != null)
						{	
							objectType = assembly.GetType(nameTokens[0]);
						}
					}
					else
					{
						return null;
					}

					if (objectType == null)
						return null;

					IDbSchemaProvider provider = (IDbSchemaProvider)Activator.CreateInstance(objectType);
					database.Provider = provider;
					database.ConnectionString = connectionString;

					// An owner that is empty or only whitespace, including a missing Owner
					// element, selects the name-only lookup.
					if (ownerName.Trim().Length > 0)
						return database.Commands[ownerName, commandName];
					else
						return database.Commands[commandName];
				}
		
				return null;
			}
			
			return base.ConvertFrom (context, culture, value);
		}


		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{			
			if (destinationType == typeof(XmlNode)) 
			{
				StringWriter sw = new StringWriter();
				XmlTextWriter xw = new XmlTextWriter(sw);
			
				xw.WriteStartElement("SchemaItem");

				// ConnectionString
				xw.WriteStartElement("ConnectionString");
				// The value is cast directly, so it must be a CommandSchema whose Database and
				// Provider are set.
				xw.WriteString(((CommandSchema)(value)).Database.ConnectionString);
				xw.WriteEndElement();

				// ProviderType
				xw.WriteStartElement("ProviderType");
				xw.WriteString(((CommandSchema)(value)).Database.Provider.GetType().FullName + "," + ((CommandSchema)(value)).Database.Provider.GetType().Assembly.GetName().Name);
				xw.WriteEndElement();

				xw.WriteStartElement("SelectedItem");

				// Owner
				xw.WriteStartElement("Owner");
				xw.WriteString(((CommandSchema)(value)).Owner);
				xw.WriteEndElement();
				
				// Name
				xw.WriteStartElement("Name");
				xw.WriteString(((CommandSchema)(value)).Name);
				xw.WriteEndElement();

				xw.WriteEndElement();

				xw.WriteEndElement();

				string xml = sw.ToString();
				sw.Close();
				xw.Close();

				// The writer produced text, so it is parsed into a new XmlDocument and the
				// SchemaItem root is returned as the node.
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(xml);
			
				return xmlDocument.SelectSingleNode("//SchemaItem");
			}
			
			return base.ConvertTo (context, culture, value, destinationType);
		}	
	}
}
