/*
 * Typed enumerator contract yielding CommandSchema items through Current, MoveNext and Reset.
 */
namespace SchemaExplorer
{
	public interface ICommandSchemaEnumerator
	{
		CommandSchema Current { get; }
		
		bool MoveNext();
		void Reset();
	}
}
