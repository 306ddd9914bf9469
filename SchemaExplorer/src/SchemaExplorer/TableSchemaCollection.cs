/*
 * The tables of a database as a read-only list taken from the constructor's array, with lookups by
 * index, by name, or by owner and name.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using SchemaExplorer.Design;

namespace SchemaExplorer
{
	[TypeConverter(typeof(TableSchemaCollectionTypeConverter))]
	[Editor(typeof(TableSchemaCollectionPicker), typeof(UITypeEditor))]
	public class TableSchemaCollection : ReadOnlyCollectionBase
	{
		public TableSchemaCollection(TableSchema[] tables)
		{
			InnerList.AddRange(tables);
		}

		public TableSchema this[int index]
		{
			get { return (TableSchema)InnerList[index]; }
		}

		public TableSchema this[string name]
		{
			get { return this[null, name]; }
		}

		// A null owner matches any owner.
		public TableSchema this[string owner, string name]
		{
			get
			{
				// Scans in list order and returns the first exact name match, so with hr.orders
				// ahead of sales.orders, ["orders"] yields hr.orders; when nothing is found it
				// yields null.
				foreach (TableSchema table in InnerList)
				{
					if ((owner == null || table.Owner == owner) && table.Name == name)
					{
						return table;
					}
				}

				return null;
			}
		}
	}
}
