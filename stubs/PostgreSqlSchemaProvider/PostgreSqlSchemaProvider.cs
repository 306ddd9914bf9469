// Stand-in: the schema providers that a host supplies (SQL Server's and the like) can't be had here.
// This one reads a PostgreSQL database's information_schema through Npgsql; the owner is the schema.
using System.Collections;
using Npgsql;

namespace SchemaExplorer
{
	public class PostgreSqlSchemaProvider : IDbSchemaProvider
	{
		private const string UserSchemas = " not in ('pg_catalog', 'information_schema')";

		public TableSchema[] GetTables(string connectionString, DatabaseSchema database)
		{
			ArrayList tables = new ArrayList();

			foreach (string[] row in Query(connectionString, "select table_schema, table_name from information_schema.tables where table_type = 'BASE TABLE' and table_schema" + UserSchemas + " order by 1, 2"))
			{
				tables.Add(new TableSchema(database, row[0], row[1]));
			}

			return (TableSchema[])tables.ToArray(typeof(TableSchema));
		}

		public ViewSchema[] GetViews(string connectionString, DatabaseSchema database)
		{
			ArrayList views = new ArrayList();

			foreach (string[] row in Query(connectionString, "select table_schema, table_name from information_schema.tables where table_type = 'VIEW' and table_schema" + UserSchemas + " order by 1, 2"))
			{
				views.Add(new ViewSchema(database, row[0], row[1]));
			}

			return (ViewSchema[])views.ToArray(typeof(ViewSchema));
		}

		public CommandSchema[] GetCommands(string connectionString, DatabaseSchema database)
		{
			ArrayList commands = new ArrayList();

			foreach (string[] row in Query(connectionString, "select routine_schema, routine_name from information_schema.routines where routine_schema" + UserSchemas + " order by 1, 2"))
			{
				commands.Add(new CommandSchema(database, row[0], row[1]));
			}

			return (CommandSchema[])commands.ToArray(typeof(CommandSchema));
		}

		// Each row's owner and name.
		private static ArrayList Query(string connectionString, string sql)
		{
			ArrayList rows = new ArrayList();

			using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
			{
				connection.Open();

				using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
				using (NpgsqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						rows.Add(new string[] { reader.GetString(0), reader.GetString(1) });
					}
				}
			}

			return rows;
		}
	}
}
