/*
 * Typed enumerator contract yielding IDbSchemaProvider items through Current, MoveNext and Reset.
 */
namespace SchemaExplorer
{
	public interface IIDbSchemaProviderEnumerator
	{
		IDbSchemaProvider Current { get; }
		
		bool MoveNext();
		void Reset();
	}
}
