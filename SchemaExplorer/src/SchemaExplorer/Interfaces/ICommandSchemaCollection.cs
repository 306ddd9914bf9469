/*
 * Typed collection contract for CommandSchema items, giving count, synchronization members, array
 * copy and a typed enumerator.
 */
namespace SchemaExplorer
{
	public interface ICommandSchemaCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		
		void CopyTo(CommandSchema[] array, int arrayIndex);
		ICommandSchemaEnumerator GetEnumerator();
	}
}
