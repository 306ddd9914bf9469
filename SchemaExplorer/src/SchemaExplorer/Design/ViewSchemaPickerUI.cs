/*
 * The shared picker form over the database's Views; SelectedViewSchema is null when nothing is
 * selected.
 */
using System.Collections;

namespace SchemaExplorer.Design
{
	public class ViewSchemaPickerUI : SchemaObjectPickerUI
	{
		public ViewSchemaPickerUI() : this(false)
		{
		}

		public ViewSchemaPickerUI(bool multiSelect) : base("Views", multiSelect)
		{
		}

		protected override ICollection GetSchemaObjects(DatabaseSchema database)
		{
			return database.Views;
		}

		public ViewSchema SelectedViewSchema
		{
			get { return (ViewSchema)SelectedSchemaObject; }
		}

		public ViewSchemaCollection SelectedViewSchemaCollection
		{
			// Every read gives a new collection holding the selected views in list order.
			get { return new ViewSchemaCollection((ViewSchema[])GetSelectedSchemaObjects(typeof(ViewSchema))); }
		}
	}
}
