/*
 * DatabaseSchema calls each method once, passing its connection string and itself as the database
 * of the returned objects.
 */
namespace SchemaExplorer
{
	public interface IDbSchemaProvider
	{
		TableSchema[] GetTables(string connectionString, DatabaseSchema database);
		ViewSchema[] GetViews(string connectionString, DatabaseSchema database);
		CommandSchema[] GetCommands(string connectionString, DatabaseSchema database);
	}
}
