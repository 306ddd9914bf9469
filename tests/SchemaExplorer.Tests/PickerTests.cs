/*
 * Drives each UITypeEditor the way a property grid would, with this class serving as descriptor
 * context, service provider and editor service. Its ShowDialog shows each form modally and posts
 * answer to run once the form is visible. Answer fills the form in and clicks a button, which
 * closes the form, and the result is checked against what the editor stored.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SchemaExplorer.Design;
using Xunit;

namespace SchemaExplorer.Tests
{
	public class PickerTests : ITypeDescriptorContext, IWindowsFormsEditorService
	{
		/// <summary>
		/// One delegate serves both the object picker and any database dialog that the picker opens
		/// during the current edit.
		/// </summary>
		private Action<Form> answer;

		// The edited property: the picker's PropertyDescriptor.SetValue records the value here.
		public object Value { get; set; }

		private static DatabaseSchema Database
		{
			get { return TestDatabase.Database; }
		}

		// EditValue as a PropertyGrid calls it; ShowDialog shows each form, then lets answer fill and close it.
		private object Edit(Type type, object value, Action<Form> answer)
		{
			this.answer = answer;
			UITypeEditor editor = (UITypeEditor)TypeDescriptor.GetEditor(type, typeof(UITypeEditor));
			object result = editor.EditValue(this, this, value);
			Assert.Same(result, Value);
			return result;
		}

		private string Pick(Type type, object value, params string[] names)
		{
			return TestDatabase.Describe(Edit(type, value, delegate(Form form)
			{
				if (form is DatabaseSchemaPickerUI)
				{
					TypeDatabase(form, TestDatabase.ConnectionString);
					return;
				}
				// With no starting value the list is empty, so the database is chosen first
				// through Database..., which runs the nested dialog to completion inside this
				// call.
				if (value == null)
				{
					Click(form, "Database...");
				}
				// Each name is selected by its exact display text, owner.name. In multi-select
				// lists this adds to the preselection; in single-select lists it replaces it.
				ListBox list = Find<ListBox>(form, 0);
				foreach (string name in names)
				{
					list.SetSelected(list.FindStringExact(name), true);
				}
				Click(form, "OK");
			}));
		}

		private static void TypeDatabase(Form form, string connectionString)
		{
			// Index 0 is the provider box and index 1 the connection string box, following their
			// order in the form's Controls.
			Find<TextBox>(form, 0).Text = TestDatabase.ProviderType;
			Find<TextBox>(form, 1).Text = connectionString;
			Click(form, "OK");
		}

		private static T Find<T>(Form form, int index) where T : Control
		{
			foreach (Control control in form.Controls)
			{
				// The index counts down over matching controls: for index 1, the first TextBox
				// fails 1 == 0 and leaves index at 0, and the second TextBox matches.
				if (control is T && index-- == 0)
				{
					return (T)control;
				}
			}
			return null;
		}

		private static void Click(Form form, string text)
		{
			foreach (Control control in form.Controls)
			{
				if (control is Button && control.Text == text)
				{
					((Button)control).PerformClick();
				}
			}
		}

		[Fact]
		public void DatabaseSchemaPickerPicksTheDatabaseTypedIn()
		{
			DatabaseSchema database = (DatabaseSchema)Edit(typeof(DatabaseSchema), null, delegate(Form form) { TypeDatabase(form, TestDatabase.ConnectionString); });
			Assert.Equal(TestDatabase.ConnectionString, database.ConnectionString);
			// This expects the provider to list tables only from sales and hr, so any other user
			// schema with tables in the test database lengthens the list.
			Assert.Equal("hr.orders hr.staff sales.customers sales.orders", TestDatabase.Describe(database.Tables));
		}

		[Fact]
		public void TableSchemaPickerPicksATable()
		{
			Assert.Equal("hr.staff", Pick(typeof(TableSchema), Database.Tables["sales", "orders"], "hr.staff"));
		}

		[Fact]
		public void TableSchemaCollectionPickerPicksTables()
		{
			// Selected items come back in list order, schema first and then name, so adding
			// hr.staff to sales.orders puts hr.staff first.
			Assert.Equal("hr.staff sales.orders", Pick(typeof(TableSchemaCollection), new TableSchemaCollection(new TableSchema[] { Database.Tables["sales", "orders"] }), "hr.staff"));
		}

		[Fact]
		public void ViewSchemaPickerPicksAView()
		{
			Assert.Equal("hr.staff_ids", Pick(typeof(ViewSchema), Database.Views["sales", "order_ids"], "hr.staff_ids"));
		}

		[Fact]
		public void ViewSchemaCollectionPickerPicksViews()
		{
			Assert.Equal("hr.order_ids hr.staff_ids", Pick(typeof(ViewSchemaCollection), new ViewSchemaCollection(new ViewSchema[] { Database.Views["hr", "order_ids"] }), "hr.staff_ids"));
		}

		[Fact]
		public void CommandSchemaPickerPicksACommand()
		{
			Assert.Equal("hr.staff_count", Pick(typeof(CommandSchema), Database.Commands["sales", "order_count"], "hr.staff_count"));
		}

		[Fact]
		public void CommandSchemaCollectionPickerPicksCommands()
		{
			Assert.Equal("hr.staff_count sales.order_count", Pick(typeof(CommandSchemaCollection), new CommandSchemaCollection(new CommandSchema[] { Database.Commands["sales", "order_count"] }), "hr.staff_count"));
		}

		[Fact]
		public void CancelEmptyConnectionStringAndDatabaseButton()
		{
			TableSchema table = Database.Tables["sales", "orders"];
			Assert.Same(table, Edit(typeof(TableSchema), table, delegate(Form form) { Click(form, "Cancel"); }));

			// An empty connection string gives a null database.
			Assert.Null(Edit(typeof(DatabaseSchema), Database, delegate(Form form) { TypeDatabase(form, ""); }));

			Assert.Equal("sales.customers", Pick(typeof(TableSchema), null, "sales.customers"));
		}

		#region ITypeDescriptorContext, IServiceProvider and IWindowsFormsEditorService

		IContainer ITypeDescriptorContext.Container
		{
			get { return null; }
		}

		object ITypeDescriptorContext.Instance
		{
			get { return this; }
		}

		PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor
		{
			// Instance is this object, so setting through this descriptor stores into Value, which
			// Edit then compares with the result.
			get { return TypeDescriptor.GetProperties(this)["Value"]; }
		}

		bool ITypeDescriptorContext.OnComponentChanging()
		{
			return true;
		}

		void ITypeDescriptorContext.OnComponentChanged()
		{
		}

		object IServiceProvider.GetService(Type serviceType)
		{
			// Only the editor service is offered; any other service request gets null.
			return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
		}

		void IWindowsFormsEditorService.CloseDropDown()
		{
		}

		void IWindowsFormsEditorService.DropDownControl(Control control)
		{
		}

		DialogResult IWindowsFormsEditorService.ShowDialog(Form form)
		{
			EventHandler shown = null;
			shown = delegate
			{
				// Removing the handler at once keeps a form that is shown again from gaining a
				// second handler.
				form.VisibleChanged -= shown;
				// BeginInvoke posts answer to run from the dialog's own message loop after
				// ShowDialog has started, so the button click closes a form that is already modal.
				form.BeginInvoke(answer, form);
			};
			form.VisibleChanged += shown;
			return form.ShowDialog();
		}

		#endregion
	}
}
