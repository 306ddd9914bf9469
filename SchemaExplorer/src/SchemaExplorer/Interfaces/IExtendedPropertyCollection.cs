/*
 * Typed collection contract for ExtendedProperty items, giving count, synchronization members,
 * array copy and a typed enumerator.
 */
namespace SchemaExplorer
{
	public interface IExtendedPropertyCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		
		void CopyTo(ExtendedProperty[] array, int arrayIndex);
		IExtendedPropertyEnumerator GetEnumerator();
	}
}
