/*
 * A modal list form that a subclass fills with a database's tables, views or commands,
 * preselecting the value being edited. Start takes the editor service and the current value and
 * gets the database from the value's first object. The host then shows the form, the subclass
 * reads the selection, and End drops the service. Database... opens DatabaseSchemaPickerUI through
 * the same service; on OK it swaps in that database with nothing selected.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SchemaExplorer.Design
{
	// The list form that TableSchemaPickerUI, ViewSchemaPickerUI and CommandSchemaPickerUI share.
	public abstract class SchemaObjectPickerUI : Form
	{
		private ListBox listBox = new ListBox();
		private IWindowsFormsEditorService editorService = null;
		private DatabaseSchema database = null;
		private DatabaseSchemaPickerUI databasePicker = null;

		protected SchemaObjectPickerUI(string title, bool multiSelect)
		{
			Text = title;
			ClientSize = new Size(400, 300);

			listBox.SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
			listBox.SetBounds(10, 10, 380, 245);

			Button databaseButton = new Button();
			databaseButton.Text = "Database...";
			databaseButton.SetBounds(10, 265, 90, 23);
			databaseButton.Click += new EventHandler(DatabaseButton_Click);

			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.SetBounds(230, 265, 75, 23);

			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(315, 265, 75, 23);

			AcceptButton = okButton;
			CancelButton = cancelButton;
			Controls.AddRange(new Control[] { listBox, databaseButton, okButton, cancelButton });
		}

		// The database's tables, views or commands.
		protected abstract ICollection GetSchemaObjects(DatabaseSchema database);

		public void Start(IWindowsFormsEditorService editorService, object value)
		{
			this.editorService = editorService;

			ArrayList current = new ArrayList();

			if (value is SchemaObjectBase)
			{
				current.Add(value);
			}
			else if (value is ICollection)
			{
				// Null entries are skipped. When no object is left there is no database, and the
				// list stays empty until Database... is used.
				foreach (SchemaObjectBase schemaObject in (ICollection)value)
				{
					if (schemaObject != null)
					{
						current.Add(schemaObject);
					}
				}
			}

			ShowDatabase(current.Count > 0 ? ((SchemaObjectBase)current[0]).Database : null, current);
		}

		private void ShowDatabase(DatabaseSchema database, ICollection selected)
		{
			this.database = database;
			listBox.Items.Clear();

			if (database != null)
			{
				foreach (SchemaObjectBase schemaObject in GetSchemaObjects(database))
				{
					listBox.Items.Add(schemaObject);
				}

				foreach (SchemaObjectBase schemaObject in selected)
				{
					// IndexOf compares with Equals, which none of the schema classes override, so
					// matching is by reference. Preselected objects must therefore come from this
					// database's own cached collection.
					listBox.SetSelected(listBox.Items.IndexOf(schemaObject), true);
				}
			}
		}

		private void DatabaseButton_Click(object sender, EventArgs e)
		{
			// One database dialog is made on the first click and reused on later clicks.
			if (databasePicker == null)
			{
				databasePicker = new DatabaseSchemaPickerUI();
			}

			databasePicker.Start(editorService, database);

			editorService.ShowDialog(databasePicker);

			if (databasePicker.DialogResult == DialogResult.OK)
			{
				// A null database, as the tests get from an empty connection string, leaves the
				// list empty.
				ShowDatabase(databasePicker.DatabaseSchema, new object[0]);
			}

			databasePicker.End();
		}

		protected object SelectedSchemaObject
		{
			get { return listBox.SelectedItem; }
		}

		protected Array GetSelectedSchemaObjects(Type type)
		{
			return new ArrayList(listBox.SelectedItems).ToArray(type);
		}

		public void End()
		{
			editorService = null;
		}
	}
}
