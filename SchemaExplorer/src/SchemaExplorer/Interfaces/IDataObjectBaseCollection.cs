/*
 * Typed collection contract for DataObjectBase items, giving count, synchronization members, array
 * copy and a typed enumerator.
 */
namespace SchemaExplorer
{
	public interface IDataObjectBaseCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		
		void CopyTo(DataObjectBase[] array, int arrayIndex);
		IDataObjectBaseEnumerator GetEnumerator();
	}
}
