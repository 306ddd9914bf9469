/*
 * Typed collection contract for ColumnSchema items, giving count, synchronization members, array
 * copy and a typed enumerator.
 */
namespace SchemaExplorer
{
	public interface IColumnSchemaCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		
		void CopyTo(ColumnSchema[] array, int arrayIndex);
		IColumnSchemaEnumerator GetEnumerator();
	}
}
