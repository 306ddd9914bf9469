/*
 * Converts a collection of view schemas to and from an XML SchemaItem element. ConvertTo takes the
 * connection string and provider type from the first view's database and writes an Owner/Name pair
 * for every view under SelectedViews. ConvertFrom reads both that nested layout and a flat list of
 * SelectedItem names. It rebuilds the provider by reflection on a new DatabaseSchema and resolves
 * each name through its Views indexer into a new collection.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Resources;
using System.Reflection;

namespace SchemaExplorer 
{
	public class ViewSchemaCollectionTypeConverter : TypeConverter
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
				// Holds one owner/name pair per stored view, in document order: nested items
				// first, then flat ones.
				ArrayList viewNames = new ArrayList();

				if (node.SelectSingleNode("ConnectionString") != null)
				{
					connectionString = node.SelectSingleNode("ConnectionString").InnerText;
				}
				
				if (node.SelectSingleNode("ProviderType") != null)
				{
					providerType = node.SelectSingleNode("ProviderType").InnerText;
				}

				// A SelectedItem missing Owner or Name leaves that field null in its pair.
				XmlNodeList list = node.SelectNodes("SelectedViews/SelectedItem");
				
				if (list != null && list.Count > 0)
				{
					for (int i = 0; i < list.Count; i++)
					{
						NameValuePair pair = new NameValuePair();

						if (list[i].SelectSingleNode("Owner") != null)
						{
							pair.name = list[i].SelectSingleNode("Owner").InnerText;
						}

						if (list[i].SelectSingleNode("Name") != null)
						{
							pair.value = list[i].SelectSingleNode("Name").InnerText;
						}

						viewNames.Add(pair);
					}
				}
			
				// Flat SelectedItem entries supply only a name, so they are always looked up
				// without an owner.
				XmlNodeList nameList = node.SelectNodes("SelectedItem/Name");
				
				if (nameList != null && nameList.Count > 0)
				{
					for (int i = 0; i < nameList.Count; i++)
					{						
						NameValuePair pair = new NameValuePair();
						pair.value = nameList[i].InnerText;

						viewNames.Add(pair);
					}
				}

				if (connectionString.Length > 0 && providerType.Length > 0)
				{	
					DatabaseSchema database = new DatabaseSchema();
					Type objectType = null;
					// Expects "TypeFullName,AssemblyName"; a string that splits into more or fewer
					// than two parts returns null.
					string[] nameTokens = providerType.Split(',');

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

					// Reached when the assembly could not be loaded by that name or does not
					// contain the type.
					if (objectType == null)
						return null;

					IDbSchemaProvider provider = (IDbSchemaProvider)Activator.CreateInstance(objectType);
					database.Provider = provider;
					database.ConnectionString = connectionString;

					// One slot per stored name, so the collection has as many entries as pairs
					// were read, e.g. two nested items plus one flat name give three views.
					ViewSchema[] viewSchemas = new ViewSchema[viewNames.Count];
	
					for (int i = 0; i < viewNames.Count; i++)
					{
						// A non-blank owner uses the owner-and-name lookup; otherwise the view is
						// looked up by name alone.
						if (((NameValuePair)viewNames[i]).name != null && ((NameValuePair)viewNames[i]).name.Trim().Length > 0)
							viewSchemas[i] = database.Views[((NameValuePair)viewNames[i]).name, ((NameValuePair)viewNames[i]).value];
						else
							viewSchemas[i] = database.Views[((NameValuePair)viewNames[i]).value];
					}

					return new ViewSchemaCollection(viewSchemas);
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
				ViewSchemaCollection views = value as ViewSchemaCollection;

				xw.WriteStartElement("SchemaItem");
				// Only a non-empty collection writes the connection data. An empty one yields a
				// bare SchemaItem, which reads back as null.
				if (views != null && views.Count > 0)
				{		
					// ConnectionString
					xw.WriteStartElement("ConnectionString");
					xw.WriteString(views[0].Database.ConnectionString);
					xw.WriteEndElement();

					// ProviderType
					xw.WriteStartElement("ProviderType");
					xw.WriteString(views[0].Database.Provider.GetType().FullName + "," + views[0].Database.Provider.GetType().Assembly.GetName().Name);
					xw.WriteEndElement();

					// SelectedViews
					xw.WriteStartElement("SelectedViews");
					for (int i = 0; i < views.Count; i++)
					{
						xw.WriteStartElement("SelectedItem");

						// Owner
						xw.WriteStartElement("Owner");
						xw.WriteString(views[i].Owner);
						xw.WriteEndElement();

						// Name
						xw.WriteStartElement("Name");
						xw.WriteString(views[i].Name);
						xw.WriteEndElement();
					
						xw.WriteEndElement();
					}
					xw.WriteEndElement();
				}
				xw.WriteEndElement();

				string xml = sw.ToString();
				sw.Close();
				xw.Close();

				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(xml);
			
				return xmlDocument.SelectSingleNode("//SchemaItem");
			}
			
			return base.ConvertTo (context, culture, value, destinationType);
		}

		private struct NameValuePair
		{
			public string name;
			public string value;
		}			
	}
}
