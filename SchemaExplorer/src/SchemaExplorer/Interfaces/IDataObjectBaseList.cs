/*
 * Extends the DataObjectBase collection contract with positional and string-keyed access, plus
 * add, insert and remove operations.
 */
namespace SchemaExplorer
{
	public interface IDataObjectBaseList : IDataObjectBaseCollection
	{
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		DataObjectBase this[int index] { get; set; }
		/// <summary>
		/// String-keyed lookup is get-only, unlike the settable positional indexer.
		/// </summary>
		DataObjectBase this[string name] { get; }
		
		int Add(DataObjectBase value);
		void Clear();
		bool Contains(DataObjectBase value);
		bool Contains(string name);
		int IndexOf(DataObjectBase value);
		int IndexOf(string name);
		void Insert(int index, DataObjectBase value);
		void Remove(DataObjectBase value);
		void RemoveAt(int index);
	}
}
