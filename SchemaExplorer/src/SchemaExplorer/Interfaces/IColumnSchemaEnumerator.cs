/*
 * Typed enumerator contract yielding ColumnSchema items through Current, MoveNext and Reset.
 */
namespace SchemaExplorer
{
	public interface IColumnSchemaEnumerator
	{
		ColumnSchema Current { get; }
		
		bool MoveNext();
		void Reset();
	}
}
