/*
 * Binds the shared picker form to the database's Commands; the parameterless constructor allows
 * only one selection.
 */
using System.Collections;

namespace SchemaExplorer.Design
{
	public class CommandSchemaPickerUI : SchemaObjectPickerUI
	{
		public CommandSchemaPickerUI() : this(false)
		{
		}

		public CommandSchemaPickerUI(bool multiSelect) : base("Commands", multiSelect)
		{
		}

		protected override ICollection GetSchemaObjects(DatabaseSchema database)
		{
			return database.Commands;
		}

		public CommandSchema SelectedCommandSchema
		{
			get { return (CommandSchema)SelectedSchemaObject; }
		}

		public CommandSchemaCollection SelectedCommandSchemaCollection
		{
			// Each read copies the selected items, in list order, into a new CommandSchema[] and
			// wraps that array in a fresh collection.
			get { return new CommandSchemaCollection((CommandSchema[])GetSelectedSchemaObjects(typeof(CommandSchema))); }
		}
	}
}
