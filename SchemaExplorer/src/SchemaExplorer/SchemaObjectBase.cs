/*
 * Holds an owner, a name and a database, all fixed at construction. ToString gives owner.name, or
 * only the name when the owner is null or empty: owner hr and name staff give hr.staff.
 */
namespace SchemaExplorer
{
	public abstract class SchemaObjectBase
	{
		private DatabaseSchema _database;
		private string _owner;
		private string _name;

		protected SchemaObjectBase(DatabaseSchema database, string owner, string name)
		{
			_database = database;
			_owner = owner;
			_name = name;
		}

		public DatabaseSchema Database
		{
			get { return _database; }
		}

		public string Owner
		{
			get { return _owner; }
		}

		public string Name
		{
			get { return _name; }
		}

		public override string ToString()
		{
			if (_owner == null || _owner.Length == 0)
			{
				return _name;
			}

			return _owner + "." + _name;
		}
	}
}
