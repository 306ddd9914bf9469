/*
 * Converts a table schema collection to and from an XmlNode. ConvertTo writes a Root element with
 * the first table's connection string, its provider as type full name and assembly name, and an
 * Owner/Name pair for each table. ConvertFrom reads that markup back, creates the provider by
 * reflection on a new DatabaseSchema, and looks each table up through its Tables indexers. Other
 * source and destination types fall through to the base TypeConverter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace SchemaExplorer
{
	public class TableSchemaCollectionTypeConverter : TypeConverter
	{
		/// <summary>
		/// Owner/Name pair read from the markup; Owner stays null for tables given only by a Name
		/// attribute.
		/// </summary>
		private struct TableSchemaIdentifier
		{
			public string Owner;
			public string Name;
		}
		
		/// <summary>
		/// XmlNode is accepted on top of whatever the base converter allows; CanConvertTo mirrors
		/// this for output.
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
				
				ArrayList schemaIdentifiers = new ArrayList();
				
				// Missing elements leave these strings empty, and the Length check below then
				// returns null.
				if(node.SelectSingleNode("ConnectionString") != null) {
					connectionString = node.SelectSingleNode("ConnectionString").InnerText;
				}
				
				if(node.SelectSingleNode("ProviderClass") != null) {
					providerClass = node.SelectSingleNode("ProviderClass").InnerText;
				}
				
				// First pass: Table elements with a Name child, Owner optional. These come before
				// attribute-form tables regardless of document order, so <Table Name="A"/>
				// followed by <Table><Name>B</Name></Table> yields B, then A.
				XmlNodeList tableNodeList = node.SelectNodes("Tables/Table[Name]");
				
				if(tableNodeList != null && tableNodeList.Count > 0) {
					for(int i = 0; i < tableNodeList.Count; i++) {
						TableSchemaIdentifier id = new TableSchemaIdentifier();
					
						if(tableNodeList[i].SelectSingleNode("Owner") != null) {
							id.Owner = tableNodeList[i].SelectSingleNode("Owner").InnerText;
						}
					
						if(tableNodeList[i].SelectSingleNode("Name") != null) {
							id.Name = tableNodeList[i].SelectSingleNode("Name").InnerText;
						}
					
						schemaIdentifiers.Add(id);
					}
				}
				
				// Second pass: tables named only by a Name attribute. A Table with both a Name
				// child and a Name attribute is collected by both passes.
				XmlNodeList tableNameNodeList = node.SelectNodes("Tables/Table/@Name");
				
				if(tableNameNodeList != null && tableNameNodeList.Count > 0) {
					for(int i = 0; i < tableNameNodeList.Count; i++) {
						TableSchemaIdentifier id = new TableSchemaIdentifier();
						
						id.Name = tableNameNodeList[i].InnerText;
					
						schemaIdentifiers.Add(id);
					}
				}
				
				// Tables listed without a connection string or provider class produce null rather
				// than an empty collection.
				if(connectionString.Length > 0 && providerClass.Length > 0) {
					DatabaseSchema database = new DatabaseSchema();
					
					Type type = null;
					
					// Needs exactly two parts, type name then assembly name, as ConvertTo writes
					// them. "Ns.Provider,ProviderAsm" gives "Ns.Provider" and "ProviderAsm"; any
					// other count returns null.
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
					
					// The type needs a public parameterless constructor, and the cast throws if it
					// does not implement IDbSchemaProvider.
					IDbSchemaProvider provider = (IDbSchemaProvider)Activator.CreateInstance(type);
					
					database.Provider = provider;
					database.ConnectionString = connectionString;
					
					TableSchema[] tableSchemas = new TableSchema[schemaIdentifiers.Count];
					
					for(int i = 0; i < schemaIdentifiers.Count; i++) {
						// A null or whitespace Owner, as in attribute-form entries or an empty
						// Owner element, selects the name-only indexer.
						if (((TableSchemaIdentifier)schemaIdentifiers[i]).Owner != null && ((TableSchemaIdentifier)schemaIdentifiers[i]).Owner.Trim().Length > 0) {
							tableSchemas[i] = database.Tables[((TableSchemaIdentifier)schemaIdentifiers[i]).Owner, ((TableSchemaIdentifier)schemaIdentifiers[i]).Name];
						}
						else {
							tableSchemas[i] = database.Tables[((TableSchemaIdentifier)schemaIdentifiers[i]).Name];
						}
					}
					
					return new TableSchemaCollection(tableSchemas);
				}
				
				return null;
			}
			
			return base.ConvertFrom(context, culture, value);
		}
		
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(XmlNode)) {
				StringWriter stringWriter = new StringWriter();
				XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
				
				xmlWriter.WriteStartElement("Root");
				
				// A value that is not a TableSchemaCollection, or an empty one, yields a bare Root
				// element.
				TableSchemaCollection tableSchemaCollection = value as TableSchemaCollection;
				
				if (tableSchemaCollection != null && tableSchemaCollection.Count > 0) {
					xmlWriter.WriteStartElement("ConnectionString");
					// The connection and provider are taken from the first table alone and written
					// once for all tables.
					xmlWriter.WriteString(tableSchemaCollection[0].Database.ConnectionString);
					xmlWriter.WriteEndElement();
					
					xmlWriter.WriteStartElement("ProviderClass");
					xmlWriter.WriteString(tableSchemaCollection[0].Database.Provider.GetType().FullName + "," + tableSchemaCollection[0].Database.Provider.GetType().Assembly.GetName().Name);
					xmlWriter.WriteEndElement();
					
					xmlWriter.WriteStartElement("Tables");
					
					for(int i = 0; i < tableSchemaCollection.Count; i++) {
						xmlWriter.WriteStartElement("Table");
							xmlWriter.WriteStartElement("Owner");
							xmlWriter.WriteString(tableSchemaCollection[i].Owner);
							xmlWriter.WriteEndElement();
							
							xmlWriter.WriteStartElement("Name");
							xmlWriter.WriteString(tableSchemaCollection[i].Name);
							xmlWriter.WriteEndElement();
						xmlWriter.WriteEndElement();
					}
					
					xmlWriter.WriteEndElement();
				}
	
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
