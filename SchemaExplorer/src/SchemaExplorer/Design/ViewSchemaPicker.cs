/*
 * Edits a single view schema property through a modal picker form obtained via the editor service.
 * The form is created on first use and then reused. Its SelectedViewSchema replaces the value only
 * when the dialog returns OK. Cancelling leaves the incoming value, which is still written back
 * before returning.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace SchemaExplorer.Design 
{
	public class ViewSchemaPicker : UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;
		private ViewSchemaPickerUI picker = null;

		public ViewSchemaPicker()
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
						picker = new ViewSchemaPickerUI();
					}

					picker.Start(edSvc, value);

					edSvc.ShowDialog(picker);

					if (picker.DialogResult == DialogResult.OK) 
					{
						value = picker.SelectedViewSchema;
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
