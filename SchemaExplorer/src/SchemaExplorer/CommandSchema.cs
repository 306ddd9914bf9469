/*
 * A schema object for a command; its two attributes make TypeDescriptor convert it with
 * CommandSchemaTypeConverter and edit it with CommandSchemaPicker.
 */
using System.ComponentModel;
using System.Drawing.Design;
using SchemaExplorer.Design;

namespace SchemaExplorer
{
	[TypeConverter(typeof(CommandSchemaTypeConverter))]
	[Editor(typeof(CommandSchemaPicker), typeof(UITypeEditor))]
	public class CommandSchema : SchemaObjectBase
	{
		public CommandSchema(DatabaseSchema database, string owner, string name) : base(database, owner, name)
		{
		}
	}
}
