/*
 * Typed collection contract for IDbSchemaProvider items, giving count, synchronization members,
 * array copy and a typed enumerator.
 */
namespace SchemaExplorer
{
	public interface IIDbSchemaProviderCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		
		void CopyTo(IDbSchemaProvider[] array, int arrayIndex);
		IIDbSchemaProviderEnumerator GetEnumerator();
	}
}
