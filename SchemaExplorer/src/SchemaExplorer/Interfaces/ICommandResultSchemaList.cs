/*
 * Extends the CommandResultSchema collection contract with positional and string-keyed access,
 * plus add, insert and remove operations.
 */
namespace SchemaExplorer
{
	public interface ICommandResultSchemaList : ICommandResultSchemaCollection
	{
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		CommandResultSchema this[int index] { get; set; }
		/// <summary>
		/// String-keyed lookup is get-only; Contains and IndexOf offer matching string overloads.
		/// </summary>
		CommandResultSchema this[string name] { get; }
		
		int Add(CommandResultSchema value);
		void Clear();
		bool Contains(CommandResultSchema value);
		bool Contains(string name);
		int IndexOf(CommandResultSchema value);
		int IndexOf(string name);
		void Insert(int index, CommandResultSchema value);
		void Remove(CommandResultSchema value);
		void RemoveAt(int index);
	}
}
