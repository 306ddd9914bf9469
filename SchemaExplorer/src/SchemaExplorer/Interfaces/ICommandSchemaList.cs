/*
 * Extends the CommandSchema collection contract with positional, string-keyed and owner-plus-name
 * access, plus add, insert and remove operations.
 */
namespace SchemaExplorer
{
	public interface ICommandSchemaList : ICommandSchemaCollection
	{
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		CommandSchema this[int index] { get; set; }
		CommandSchema this[string name] { get; }
		/// <summary>
		/// Two-string lookup taking owner then name, matched by the Contains and IndexOf overloads
		/// with the same pair.
		/// </summary>
		CommandSchema this[string owner, string name] { get; }
		
		int Add(CommandSchema value);
		void Clear();
		bool Contains(CommandSchema value);
		bool Contains(string name);
		bool Contains(string owner, string name);
		int IndexOf(CommandSchema value);
		int IndexOf(string name);
		int IndexOf(string owner, string name);
		void Insert(int index, CommandSchema value);
		void Remove(CommandSchema value);
		void RemoveAt(int index);
	}
}
