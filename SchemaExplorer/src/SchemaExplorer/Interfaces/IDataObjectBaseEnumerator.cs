/*
 * Typed enumerator contract yielding DataObjectBase items through Current, MoveNext and Reset.
 */
namespace SchemaExplorer
{
	public interface IDataObjectBaseEnumerator
	{
		DataObjectBase Current { get; }
		
		bool MoveNext();
		void Reset();
	}
}
