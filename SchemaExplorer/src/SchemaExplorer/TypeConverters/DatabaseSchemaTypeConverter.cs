/*
 * Saves a DatabaseSchema as a SchemaItem element holding its connection string and provider type,
 * and rebuilds one from such an element. ConvertFrom loads the provider's assembly by its simple
 * name and creates the provider type with its parameterless constructor. It assigns the provider
 * and the connection string to a new DatabaseSchema. A missing value, malformed type string, or
 * unknown assembly or type gives null.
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
	public class DatabaseSchemaTypeConverter : TypeConverter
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
				
				if (node.SelectSingleNode("ConnectionString") != null)
				{
					connectionString = node.SelectSingleNode("ConnectionString").InnerText;
				}

				if (node.SelectSingleNode("ProviderType") != null)
				{
					providerType = node.SelectSingleNode("ProviderType").InnerText;
				}

				// Both values are required; an element lacking either, or holding empty text,
				// converts to null.
				if (connectionString.Length > 0 && providerType.Length > 0)
				{	
					DatabaseSchema database = new DatabaseSchema();
					Type objectType = null;
					string[] nameTokens = providerType.Split(',');

					// The string must split on commas into exactly two parts, type name then
					// assembly name, matching what ConvertTo writes.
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

					// The cast throws if the loaded type does not implement IDbSchemaProvider.
					IDbSchemaProvider provider = (IDbSchemaProvider)Activator.CreateInstance(objectType);
					database.Provider = provider;
					database.ConnectionString = connectionString;
              
					return database;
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
				xw.WriteString(((DatabaseSchema)(value)).ConnectionString);
				xw.WriteEndElement();

				// ProviderType
				xw.WriteStartElement("ProviderType");
				// The provider's full type name, a comma and its assembly's simple name, which
				// ConvertFrom splits back apart.
				xw.WriteString(((DatabaseSchema)(value)).Provider.GetType().FullName + "," + ((DatabaseSchema)(value)).Provider.GetType().Assembly.GetName().Name);
				xw.WriteEndElement();

				xw.WriteEndElement();

				string xml = sw.ToString();
				sw.Close();
				xw.Close();

				// Parsing the text into a fresh document lets the method return an XmlNode rather
				// than a string.
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(xml);
			
				return xmlDocument.SelectSingleNode("//SchemaItem");
			}
			
			return base.ConvertTo (context, culture, value, destinationType);
		}	
	}
}
