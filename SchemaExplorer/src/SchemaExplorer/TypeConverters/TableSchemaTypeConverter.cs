/*
 * Converts a single table schema to and from an XmlNode. ConvertTo writes a Root element with the
 * table's connection string, its provider as type full name and assembly name, and one Table
 * element holding Owner and Name. ConvertFrom reads these back, creates the provider by reflection
 * on a new DatabaseSchema, and returns what its Tables indexer gives. Other types go to the base
 * TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace SchemaExplorer
{
	public class TableSchemaTypeConverter : TypeConverter
	{
		/// <summary>
		/// XmlNode is accepted on top of whatever the base converter allows; CanConvertTo mirrors
		/// this.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(XmlNode)) {
				return true;
			}
			
			return base.CanConvertFrom(context, sourceType);
		}
		
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(XmlNode)) {
				return true;
			}
			
			return base.CanConvertTo(context, destinationType);
		}
		
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is XmlNode) {
				XmlNode node = (value as XmlNode);
				
				string connectionString = "";
				string providerClass = "";
				string objectOwner = "";
				string objectName = "";
				
				// Missing elements leave these strings empty; without both connection string and
				// provider class the method returns null.
				if(node.SelectSingleNode("ConnectionString") != null) {
					connectionString = node.SelectSingleNode("ConnectionString").InnerText;
				}
				
				if(node.SelectSingleNode("ProviderClass") != null) {
					providerClass = node.SelectSingleNode("ProviderClass").InnerText;
				}
				
				// Only the first Table element is read, and Owner stays empty when absent.
				if(node.SelectSingleNode("Table/Owner") != null) {
					objectOwner = node.SelectSingleNode("Table/Owner").InnerText;
				}
				
				// A Name child wins over a Name attribute, so <Table
				// Name="A"><Name>B</Name></Table> resolves to B.
				if(node.SelectSingleNode("Table/Name") != null) {
					objectName = node.SelectSingleNode("Table/Name").InnerText;
				} else if(node.SelectSingleNode("Table/@Name") != null) {
					objectName = node.SelectSingleNode("Table/@Name").InnerText;
				}
				
				if(connectionString.Length > 0 && providerClass.Length > 0) {
					DatabaseSchema database = new DatabaseSchema();
					
					Type type = null;
					
					// Exactly two comma-separated parts are required, type name then assembly
					// name. "Ns.Provider,ProviderAsm" splits into "Ns.Provider" and "ProviderAsm";
					// any other count returns null, as does a type the loaded assembly cannot
					// supply.
					string[] token = providerClass.Split(',');
					
					if(token.Length == 2) {
						Assembly assembly = System.Reflection.Assembly.LoadWithPartialName(token[1]);
						
						if(assembly != null) {
							type = assembly.GetType(token[0]);
						}
					}
					else {
						return null;
					}
					
					if(type == null) {
						return null;
					}
					
					// Needs a public parameterless constructor and an IDbSchemaProvider
					// implementation, or this line throws.
					IDbSchemaProvider provider = (IDbSchemaProvider)Activator.CreateInstance(type);
					
					database.Provider = provider;
					database.ConnectionString = connectionString;
				
					// An empty or whitespace-only Owner uses the name-only indexer; otherwise
					// owner and name are both passed.
					if (objectOwner.Trim().Length > 0) {
						return database.Tables[objectOwner, objectName];
					}
					else {
						return database.Tables[objectName];
					}
				}
				
				return null;
			}
			
			return base.ConvertFrom(context, culture, value);
		}
		
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// value must be a non-null TableSchema; the casts and member access below throw
			// otherwise.
			if (destinationType == typeof(XmlNode)) {
				StringWriter stringWriter = new StringWriter();
				XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
				
				xmlWriter.WriteStartElement("Root");
				
				xmlWriter.WriteStartElement("ConnectionString");
				xmlWriter.WriteString(((TableSchema)value).Database.ConnectionString);
				xmlWriter.WriteEndElement();
				
				xmlWriter.WriteStartElement("ProviderClass");
				xmlWriter.WriteString(((TableSchema)value).Database.Provider.GetType().FullName + "," + ((TableSchema)value).Database.Provider.GetType().Assembly.GetName().Name);
				xmlWriter.WriteEndElement();
				
				xmlWriter.WriteStartElement("Table");
				
					xmlWriter.WriteStartElement("Owner");
					xmlWriter.WriteString(((TableSchema)value).Owner);
					xmlWriter.WriteEndElement();
					
					xmlWriter.WriteStartElement("Name");
					xmlWriter.WriteString(((TableSchema)value).Name);
					xmlWriter.WriteEndElement();
					
				xmlWriter.WriteEndElement();
				
				xmlWriter.WriteEndElement();
			
				// The markup is captured before the writers close, then parsed into an XmlDocument
				// whose Root element is returned.
				string xml = stringWriter.ToString();
			
				stringWriter.Close();
				xmlWriter.Close();
				
				XmlDocument document = new XmlDocument();
			
				document.LoadXml(xml);
			
				return document.SelectSingleNode("Root");
			}
			
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
