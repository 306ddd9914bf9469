/*
 * Typed enumerator contract yielding CommandResultSchema items through Current, MoveNext and
 * Reset.
 */
namespace SchemaExplorer
{
	public interface ICommandResultSchemaEnumerator
	{
		CommandResultSchema Current { get; }
		
		bool MoveNext();
		void Reset();
	}
}
