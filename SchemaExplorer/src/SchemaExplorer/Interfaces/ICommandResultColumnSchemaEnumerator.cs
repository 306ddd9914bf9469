/*
 * Typed enumerator contract yielding CommandResultColumnSchema items through Current, MoveNext and
 * Reset.
 */
namespace SchemaExplorer
{
	public interface ICommandResultColumnSchemaEnumerator
	{
		CommandResultColumnSchema Current { get; }
		
		bool MoveNext();
		void Reset();
	}
}
