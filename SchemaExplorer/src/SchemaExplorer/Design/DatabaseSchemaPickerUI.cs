/*
 * A dialog with one box for the provider type, written as Type,Assembly, and one for the
 * connection string. It turns a DatabaseSchema into box text and back through the XmlNode form of
 * the DatabaseSchema TypeConverter. Start fills the boxes and the host shows the form; after OK,
 * the DatabaseSchema property builds the result from the boxes. End is empty.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml;

namespace SchemaExplorer.Design
{
	public class DatabaseSchemaPickerUI : Form
	{
		private TextBox providerTypeTextBox = new TextBox();
		private TextBox connectionStringTextBox = new TextBox();

		public DatabaseSchemaPickerUI()
		{
			Text = "Database";
			ClientSize = new Size(400, 130);

			Label providerTypeLabel = new Label();
			providerTypeLabel.Text = "Provider type (Type,Assembly):";
			providerTypeLabel.SetBounds(10, 10, 380, 15);
			providerTypeTextBox.SetBounds(10, 25, 380, 20);

			Label connectionStringLabel = new Label();
			connectionStringLabel.Text = "Connection string:";
			connectionStringLabel.SetBounds(10, 50, 380, 15);
			connectionStringTextBox.SetBounds(10, 65, 380, 20);

			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.SetBounds(230, 100, 75, 23);

			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(315, 100, 75, 23);

			AcceptButton = okButton;
			CancelButton = cancelButton;
			// PickerTests finds the text boxes by their order in this list, provider box first, so
			// reordering it breaks those tests.
			Controls.AddRange(new Control[] { providerTypeLabel, providerTypeTextBox, connectionStringLabel, connectionStringTextBox, okButton, cancelButton });
		}

		public void Start(IWindowsFormsEditorService editorService, object value)
		{
			// The boxes show what DatabaseSchemaTypeConverter stores, so that the DatabaseSchema getter reads it back.
			if (value is DatabaseSchema)
			{
				// This relies on the converter's node having ProviderType and ConnectionString
				// child elements.
				XmlNode node = (XmlNode)TypeDescriptor.GetConverter(typeof(DatabaseSchema)).ConvertTo(value, typeof(XmlNode));
				providerTypeTextBox.Text = node.SelectSingleNode("ProviderType").InnerText;
				connectionStringTextBox.Text = node.SelectSingleNode("ConnectionString").InnerText;
			}
			else
			{
				// Any other value, null included, empties both boxes, so a form shown again does
				// not keep text from an earlier database.
				providerTypeTextBox.Text = "";
				connectionStringTextBox.Text = "";
			}
		}

		// The database that the two boxes name, made by DatabaseSchemaTypeConverter as a stored setting is.
		public DatabaseSchema DatabaseSchema
		{
			get
			{
				// Every read builds a fresh XML node and runs a fresh conversion, so read it once
				// per dialog.
				XmlDocument document = new XmlDocument();
				XmlNode node = document.CreateElement("SchemaItem");
				node.AppendChild(document.CreateElement("ConnectionString")).InnerText = connectionStringTextBox.Text;
				node.AppendChild(document.CreateElement("ProviderType")).InnerText = providerTypeTextBox.Text;

				return (DatabaseSchema)TypeDescriptor.GetConverter(typeof(DatabaseSchema)).ConvertFrom(node);
			}
		}

		public void End()
		{
		}
	}
}
