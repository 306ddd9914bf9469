/*
 * Ten classes with no members; none derives from SchemaObjectBase, so none has an owner, a name or
 * a database.
 */
namespace SchemaExplorer
{
	// Named only by the typed-collection interfaces.

	public class IndexSchema
	{
	}

	public class ParameterSchema
	{
	}

	public class TableKeySchema
	{
	}

	public class ViewColumnSchema
	{
	}

	public class ColumnSchema
	{
	}

	public class CommandResultColumnSchema
	{
	}

	public class CommandResultSchema
	{
	}

	public class DataObjectBase
	{
	}

	public class DataSource
	{
	}

	public class ExtendedProperty
	{
	}
}
