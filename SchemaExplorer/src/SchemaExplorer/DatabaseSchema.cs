/*
 * A database named by a schema provider and a connection string. Tables, Views and Commands each
 * call the provider on their first read and keep the result, so every later read returns the same
 * collection holding the same object instances.
 */
using System.ComponentModel;
using System.Drawing.Design;
using SchemaExplorer.Design;

namespace SchemaExplorer
{
	[TypeConverter(typeof(DatabaseSchemaTypeConverter))]
	[Editor(typeof(DatabaseSchemaPicker), typeof(UITypeEditor))]
	public class DatabaseSchema
	{
		private IDbSchemaProvider _provider = null;
		private string _connectionString = null;
		private TableSchemaCollection _tables = null;
		private ViewSchemaCollection _views = null;
		private CommandSchemaCollection _commands = null;

		public DatabaseSchema()
		{
		}

		public IDbSchemaProvider Provider
		{
			get { return _provider; }
			set { _provider = value; }
		}

		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		public TableSchemaCollection Tables
		{
			get
			{
				// Provider and ConnectionString must be set before the first read, because the
				// list is cached and a later change to either does not refresh it.
				if (_tables == null)
				{
					_tables = new TableSchemaCollection(_provider.GetTables(_connectionString, this));
				}

				return _tables;
			}
		}

		public ViewSchemaCollection Views
		{
			get
			{
				if (_views == null)
				{
					_views = new ViewSchemaCollection(_provider.GetViews(_connectionString, this));
				}

				return _views;
			}
		}

		public CommandSchemaCollection Commands
		{
			get
			{
				if (_commands == null)
				{
					_commands = new CommandSchemaCollection(_provider.GetCommands(_connectionString, this));
				}

				return _commands;
			}
		}
	}
}
