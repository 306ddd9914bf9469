/*
 * Lets a property grid pick a table schema through a modal picker form. The editor service comes
 * from the provider, and the form is built once and kept in a field. The form is started with the
 * current value, and SelectedTableSchema replaces that value only on an OK result. End is called
 * after the dialog closes.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace SchemaExplorer.Design 
{
	public class TableSchemaPicker : UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;
		private TableSchemaPickerUI picker = null;

		/// <summary>
		/// Without a provider or editor service, EditValue skips the dialog and writes back and
		/// returns the incoming value unchanged.
		/// </summary>
		public TableSchemaPicker()
		{
		}

		#region Implementation of UITypeEditor

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if(provider != null) 
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if(edSvc != null) 
				{
				
					if (picker == null)
					{
						picker = new TableSchemaPickerUI();
					}

					picker.Start(edSvc, value);

					edSvc.ShowDialog(picker);

					if (picker.DialogResult == DialogResult.OK) 
					{
						value = picker.SelectedTableSchema;
					}

					picker.End();
				}
			}

			// This is to force the control containing the UITypeEditor to update itself!
			context.PropertyDescriptor.SetValue(context.Instance, value);

			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		#endregion
	}
}
