/*
 * Typed collection contract for CommandResultColumnSchema items, giving count, synchronization
 * members, array copy and a typed enumerator.
 */
namespace SchemaExplorer
{
	public interface ICommandResultColumnSchemaCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		
		void CopyTo(CommandResultColumnSchema[] array, int arrayIndex);
		ICommandResultColumnSchemaEnumerator GetEnumerator();
	}
}
