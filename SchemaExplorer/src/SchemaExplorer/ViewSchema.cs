/*
 * A view with an owner and a name, converted by ViewSchemaTypeConverter and edited by
 * ViewSchemaPicker through its attributes.
 */
using System.ComponentModel;
using System.Drawing.Design;
using SchemaExplorer.Design;

namespace SchemaExplorer
{
	[TypeConverter(typeof(ViewSchemaTypeConverter))]
	[Editor(typeof(ViewSchemaPicker), typeof(UITypeEditor))]
	public class ViewSchema : TabularObjectBase
	{
		public ViewSchema(DatabaseSchema database, string owner, string name) : base(database, owner, name)
		{
		}
	}
}
