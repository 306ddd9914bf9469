/*
 * Extends the ExtendedProperty collection contract with positional and string-keyed access, plus
 * add, insert and remove operations.
 */
namespace SchemaExplorer
{
	public interface IExtendedPropertyList : IExtendedPropertyCollection
	{
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		ExtendedProperty this[int index] { get; set; }
		/// <summary>
		/// String-keyed lookup is get-only, unlike the settable positional indexer.
		/// </summary>
		ExtendedProperty this[string name] { get; }
		
		int Add(ExtendedProperty value);
		void Clear();
		bool Contains(ExtendedProperty value);
		bool Contains(string name);
		int IndexOf(ExtendedProperty value);
		int IndexOf(string name);
		void Insert(int index, ExtendedProperty value);
		void Remove(ExtendedProperty value);
		void RemoveAt(int index);
	}
}
