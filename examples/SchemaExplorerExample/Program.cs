/*
 * Round-trips a Settings object through the XML file named by the first argument. Each property is
 * read from a same-named child of the root element through its type converter, edited in a
 * PropertyGrid, and written back once the window closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SchemaExplorerExample
{
	// Usage: SchemaExplorerExample.exe settings.xml
	// Shows the settings in a PropertyGrid; loads them from the file when it exists, and saves them there when the window closes.
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Settings settings = new Settings();
			// The same descriptor collection drives both loading and saving, so element names
			// always match property names.
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(settings);

			if (File.Exists(args[0]))
			{
				XmlDocument document = new XmlDocument();
				document.Load(args[0]);

				foreach (PropertyDescriptor property in properties)
				{
					XmlNode node = document.DocumentElement.SelectSingleNode(property.Name);
					if (node != null)
					{
						// The converter receives the element's first child node rather than its
						// text, so each property type's converter must accept an XmlNode.
						property.SetValue(settings, TypeDescriptor.GetConverter(property.PropertyType).ConvertFrom(node.FirstChild));
					}
				}
			}

			Form form = new Form();
			form.Text = "SchemaExplorer example: " + args[0];
			form.Size = new Size(500, 300);
			PropertyGrid grid = new PropertyGrid();
			grid.Dock = DockStyle.Fill;
			grid.SelectedObject = settings;
			form.Controls.Add(grid);
			// Blocks until the form closes. Saving below runs only afterward, with whatever values
			// were edited in the grid.
			Application.Run(form);

			XmlDocument saved = new XmlDocument();
			saved.AppendChild(saved.CreateElement("Settings"));

			foreach (PropertyDescriptor property in properties)
			{
				object value = property.GetValue(settings);
				// Null properties get no element, so on the next load they keep their default
				// value.
				if (value != null)
				{
					XmlNode node = (XmlNode)TypeDescriptor.GetConverter(property.PropertyType).ConvertTo(value, typeof(XmlNode));
					saved.DocumentElement.AppendChild(saved.CreateElement(property.Name)).AppendChild(saved.ImportNode(node, true));
				}
			}

			saved.Save(args[0]);
		}
	}
}
