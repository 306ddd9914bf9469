/*
 * Typed collection contract for CommandResultSchema items, giving count, synchronization members,
 * array copy and a typed enumerator.
 */
namespace SchemaExplorer
{
	public interface ICommandResultSchemaCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		
		void CopyTo(CommandResultSchema[] array, int arrayIndex);
		ICommandResultSchemaEnumerator GetEnumerator();
	}
}
