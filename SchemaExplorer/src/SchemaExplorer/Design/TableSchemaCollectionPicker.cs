/*
 * Lets a property grid edit a table collection through a modal picker dialog. EditValue hands the
 * current value to a cached dialog and shows it through the host's editor service. It takes the
 * dialog's selected collection only when the dialog closes with OK.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace SchemaExplorer.Design
{
	public class TableSchemaCollectionPicker : UITypeEditor
	{		
		/// <summary>
		/// Fetched again from the provider on every EditValue call, so it always refers to the
		/// current host.
		/// </summary>
		private IWindowsFormsEditorService theEditorService = null;
		/// <summary>
		/// Built on first use and reused by later calls on this editor; Start and End bracket each
		/// showing.
		/// </summary>
		private TableSchemaPickerUI theUI = null;
		
		public TableSchemaCollectionPicker()
		{
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (provider != null) {
				theEditorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				
				if (theEditorService != null) {
					if (theUI == null) {
						theUI = new TableSchemaPickerUI(true);
					}
					
					theUI.Start(theEditorService, value);
	
					theEditorService.ShowDialog(theUI);

					if (theUI.DialogResult == DialogResult.OK) {
						value = theUI.SelectedTableSchemaCollection;
					}

					theUI.End();
				}
			} 
			// Also reached without a provider or editor service, or after Cancel; the incoming
			// value is then written back unchanged.
			context.PropertyDescriptor.SetValue(context.Instance, value);
			
			return value;
		}
		
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
	}
}
