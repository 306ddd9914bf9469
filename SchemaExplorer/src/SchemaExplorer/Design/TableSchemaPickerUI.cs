/*
 * The shared picker form over the database's Tables; it allows one selection unless it is
 * constructed with multiSelect true.
 */
using System.Collections;

namespace SchemaExplorer.Design
{
	public class TableSchemaPickerUI : SchemaObjectPickerUI
	{
		public TableSchemaPickerUI() : this(false)
		{
		}

		public TableSchemaPickerUI(bool multiSelect) : base("Tables", multiSelect)
		{
		}

		protected override ICollection GetSchemaObjects(DatabaseSchema database)
		{
			return database.Tables;
		}

		public TableSchema SelectedTableSchema
		{
			get { return (TableSchema)SelectedSchemaObject; }
		}

		public TableSchemaCollection SelectedTableSchemaCollection
		{
			// Each read builds a new collection from a TableSchema[] that holds the selected items
			// in list order.
			get { return new TableSchemaCollection((TableSchema[])GetSelectedSchemaObjects(typeof(TableSchema))); }
		}
	}
}
