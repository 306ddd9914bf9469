/*
 * Holds seven schema-typed properties, each a plain field-backed get/set pair. Program finds them
 * through TypeDescriptor, so each property becomes one XML element and one PropertyGrid row.
 */
using SchemaExplorer;

namespace SchemaExplorerExample
{
	// A host's settings: one property of each schema type.
	public class Settings
	{
		/// <summary>
		/// All fields start null, so a fresh instance saves as an empty Settings element.
		/// </summary>
		private DatabaseSchema _database;
		private TableSchema _table;
		private TableSchemaCollection _tables;
		private ViewSchema _view;
		private ViewSchemaCollection _views;
		private CommandSchema _command;
		private CommandSchemaCollection _commands;

		public DatabaseSchema Database
		{
			get { return _database; }
			set { _database = value; }
		}

		public TableSchema Table
		{
			get { return _table; }
			set { _table = value; }
		}

		public TableSchemaCollection Tables
		{
			get { return _tables; }
			set { _tables = value; }
		}

		public ViewSchema View
		{
			get { return _view; }
			set { _view = value; }
		}

		public ViewSchemaCollection Views
		{
			get { return _views; }
			set { _views = value; }
		}

		public CommandSchema Command
		{
			get { return _command; }
			set { _command = value; }
		}

		public CommandSchemaCollection Commands
		{
			get { return _commands; }
			set { _commands = value; }
		}
	}
}
