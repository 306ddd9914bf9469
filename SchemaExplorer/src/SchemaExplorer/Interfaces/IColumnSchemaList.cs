/*
 * Extends the ColumnSchema collection contract with positional and string-keyed access, plus add,
 * insert and remove operations.
 */
namespace SchemaExplorer
{
	public interface IColumnSchemaList : IColumnSchemaCollection
	{
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		ColumnSchema this[int index] { get; set; }
		/// <summary>
		/// String-keyed lookup is get-only, unlike the settable positional indexer.
		/// </summary>
		ColumnSchema this[string name] { get; }
		
		int Add(ColumnSchema value);
		void Clear();
		bool Contains(ColumnSchema value);
		bool Contains(string name);
		int IndexOf(ColumnSchema value);
		int IndexOf(string name);
		void Insert(int index, ColumnSchema value);
		void Remove(ColumnSchema value);
		void RemoveAt(int index);
	}
}
