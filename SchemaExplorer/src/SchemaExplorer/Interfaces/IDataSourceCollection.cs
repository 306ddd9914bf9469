/*
 * Typed collection contract for DataSource items, giving count, synchronization members, array
 * copy and a typed enumerator.
 */
namespace SchemaExplorer
{
	public interface IDataSourceCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		
		void CopyTo(DataSource[] array, int arrayIndex);
		IDataSourceEnumerator GetEnumerator();
	}
}
