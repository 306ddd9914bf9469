/*
 * Typed enumerator contract yielding DataSource items through Current, MoveNext and Reset.
 */
namespace SchemaExplorer
{
	public interface IDataSourceEnumerator
	{
		DataSource Current { get; }
		
		bool MoveNext();
		void Reset();
	}
}
