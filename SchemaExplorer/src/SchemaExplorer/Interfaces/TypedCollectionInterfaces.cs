/*
 * Declares typed collection and enumerator interface pairs for eight schema element types, each
 * shaped like the non-generic ICollection and IEnumerator but with the element type fixed. Every
 * collection interface returns its own typed enumerator from GetEnumerator, so a foreach over the
 * interface yields that element type without casts. Two list interfaces add positional and
 * name-based access and editing on top of their collection. Only contracts are declared here; all
 * behaviour comes from the implementing classes.
 */
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace SchemaExplorer
{
	public interface IIndexSchemaCollection {
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		/// <summary>
		/// The array parameter is typed to the element, so copying is checked at compile time
		/// rather than through object arrays.
		/// </summary>
		void CopyTo(IndexSchema[] array, int arrayIndex);
		/// <summary>
		/// Returning the typed enumerator rather than IEnumerator lets foreach bind to its typed
		/// Current.
		/// </summary>
		IIndexSchemaEnumerator GetEnumerator();
	}
	
	/// <summary>
	/// Walked with MoveNext before each read of Current, following the IEnumerator pattern.
	/// </summary>
	public interface IIndexSchemaEnumerator {
		IndexSchema Current { get; }
		bool MoveNext();
		void Reset();
	}
	
	public interface IParameterSchemaCollection {
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(ParameterSchema[] array, int arrayIndex);
		IParameterSchemaEnumerator GetEnumerator();
	}
	
	public interface IParameterSchemaEnumerator {
		ParameterSchema Current { get; }
		bool MoveNext();
		void Reset();
	}
	
	/// <summary>
	/// Extends the collection with list operations, so anything accepting
	/// IParameterSchemaCollection also accepts this list.
	/// </summary>
	public interface IParameterSchemaList : IParameterSchemaCollection {
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		ParameterSchema this[int index] { get; set; }
		/// <summary>
		/// The name indexer has only a getter, so entries change only through the int indexer, Add,
		/// Insert or the removal methods.
		/// </summary>
		ParameterSchema this[string name] { get; }
		int Add(ParameterSchema value);
		void Clear();
		bool Contains(ParameterSchema value);
		/// <summary>
		/// Contains and IndexOf each come in an element overload and a name overload.
		/// </summary>
		bool Contains(string name);
		int IndexOf(ParameterSchema value);
		int IndexOf(string name);
		void Insert(int index, ParameterSchema value);
		void Remove(ParameterSchema value);
		void RemoveAt(int index);
	}
	
	public interface ISchemaObjectBaseCollection {
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(SchemaObjectBase[] array, int arrayIndex);
		ISchemaObjectBaseEnumerator GetEnumerator();
	}
	
	public interface ISchemaObjectBaseEnumerator {
		SchemaObjectBase Current { get; }
		bool MoveNext();
		void Reset();
	}
	
	public interface ITableKeySchemaCollection {
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(TableKeySchema[] array, int arrayIndex);
		ITableKeySchemaEnumerator GetEnumerator();
	}
	
	public interface ITableKeySchemaEnumerator {
		TableKeySchema Current { get; }
		bool MoveNext();
		void Reset();
	}
	
	public interface ITableSchemaCollection {
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(TableSchema[] array, int arrayIndex);
		ITableSchemaEnumerator GetEnumerator();
	}
	
	public interface ITableSchemaEnumerator {
		TableSchema Current { get; }
		bool MoveNext();
		void Reset();
	}
	
	public interface ITabularObjectBaseCollection {
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(TabularObjectBase[] array, int arrayIndex);
		ITabularObjectBaseEnumerator GetEnumerator();
	}
	
	public interface ITabularObjectBaseEnumerator {
		TabularObjectBase Current { get; }
		bool MoveNext();
		void Reset();
	}
	
	/// <summary>
	/// Same shape as IParameterSchemaList, with TabularObjectBase as the element type.
	/// </summary>
	public interface ITabularObjectBaseList : ITabularObjectBaseCollection {
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		TabularObjectBase this[int index] { get; set; }
		TabularObjectBase this[string name] { get; }
		int Add(TabularObjectBase value);
		void Clear();
		bool Contains(TabularObjectBase value);
		bool Contains(string name);
		int IndexOf(TabularObjectBase value);
		int IndexOf(string name);
		void Insert(int index, TabularObjectBase value);
		void Remove(TabularObjectBase value);
		void RemoveAt(int index);
	}
	
	/// <summary>
	/// Same collection shape again, for ViewColumnSchema elements.
	/// </summary>
	public interface IViewColumnSchemaCollection {
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(ViewColumnSchema[] array, int arrayIndex);
		IViewColumnSchemaEnumerator GetEnumerator();
	}
	
	public interface IViewColumnSchemaEnumerator {
		ViewColumnSchema Current { get; }
		bool MoveNext();
		void Reset();
	}
	
	public interface IViewSchemaCollection {
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(ViewSchema[] array, int arrayIndex);
		IViewSchemaEnumerator GetEnumerator();
	}
	
	/// <summary>
	/// Enumerator paired with IViewSchemaCollection.GetEnumerator.
	/// </summary>
	public interface IViewSchemaEnumerator {
		ViewSchema Current { get; }
		bool MoveNext();
		void Reset();
	}
}
