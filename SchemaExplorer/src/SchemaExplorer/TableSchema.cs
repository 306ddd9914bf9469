/*
 * A table schema object; its attributes make TypeDescriptor convert it with
 * TableSchemaTypeConverter and edit it with TableSchemaPicker.
 */
using System.ComponentModel;
using System.Drawing.Design;
using SchemaExplorer.Design;

namespace SchemaExplorer
{
	[TypeConverter(typeof(TableSchemaTypeConverter))]
	[Editor(typeof(TableSchemaPicker), typeof(UITypeEditor))]
	public class TableSchema : TabularObjectBase
	{
		public TableSchema(DatabaseSchema database, string owner, string name) : base(database, owner, name)
		{
		}
	}
}
