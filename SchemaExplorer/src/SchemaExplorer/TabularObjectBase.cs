/*
 * Shared base of TableSchema and ViewSchema; it adds nothing to SchemaObjectBase.
 */
namespace SchemaExplorer
{
	public abstract class TabularObjectBase : SchemaObjectBase
	{
		protected TabularObjectBase(DatabaseSchema database, string owner, string name) : base(database, owner, name)
		{
		}
	}
}
