/*
 * Typed enumerator contract yielding ExtendedProperty items through Current, MoveNext and Reset.
 */
namespace SchemaExplorer
{
	public interface IExtendedPropertyEnumerator
	{
		ExtendedProperty Current { get; }
		
		bool MoveNext();
		void Reset();
	}
}
