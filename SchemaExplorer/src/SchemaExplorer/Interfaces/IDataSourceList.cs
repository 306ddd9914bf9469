/*
 * Extends the DataSource collection contract with positional and string-keyed access, plus add,
 * insert and remove operations.
 */
namespace SchemaExplorer
{
	public interface IDataSourceList : IDataSourceCollection
	{
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		DataSource this[int index] { get; set; }
		/// <summary>
		/// String-keyed lookup is get-only, unlike the settable positional indexer.
		/// </summary>
		DataSource this[string name] { get; }
		
		int Add(DataSource value);
		void Clear();
		bool Contains(DataSource value);
		bool Contains(string name);
		int IndexOf(DataSource value);
		int IndexOf(string name);
		void Insert(int index, DataSource value);
		void Remove(DataSource value);
		void RemoveAt(int index);
	}
}
