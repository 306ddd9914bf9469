/*
 * Extends the CommandResultColumnSchema collection contract with positional and string-keyed
 * access, plus add, insert and remove operations.
 */
namespace SchemaExplorer
{
	public interface ICommandResultColumnSchemaList : ICommandResultColumnSchemaCollection
	{
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		CommandResultColumnSchema this[int index] { get; set; }
		/// <summary>
		/// String-keyed lookup is get-only; Contains and IndexOf offer matching string overloads.
		/// </summary>
		CommandResultColumnSchema this[string name] { get; }
		
		int Add(CommandResultColumnSchema value);
		void Clear();
		bool Contains(CommandResultColumnSchema value);
		bool Contains(string name);
		int IndexOf(CommandResultColumnSchema value);
		int IndexOf(string name);
		void Insert(int index, CommandResultColumnSchema value);
		void Remove(CommandResultColumnSchema value);
		void RemoveAt(int index);
	}
}
