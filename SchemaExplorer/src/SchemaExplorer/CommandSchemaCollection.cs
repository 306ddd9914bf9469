/*
 * A read-only list of commands, filled from the constructor's array and searched by position, by
 * name, or by owner and name.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using SchemaExplorer.Design;

namespace SchemaExplorer
{
	[TypeConverter(typeof(CommandSchemaCollectionTypeConverter))]
	[Editor(typeof(CommandSchemaCollectionPicker), typeof(UITypeEditor))]
	public class CommandSchemaCollection : ReadOnlyCollectionBase
	{
		public CommandSchemaCollection(CommandSchema[] commands)
		{
			InnerList.AddRange(commands);
		}

		public CommandSchema this[int index]
		{
			get { return (CommandSchema)InnerList[index]; }
		}

		public CommandSchema this[string name]
		{
			get { return this[null, name]; }
		}

		// A null owner matches any owner.
		public CommandSchema this[string owner, string name]
		{
			get
			{
				// The first match in list order wins, and == is case-sensitive: with
				// hr.order_count ahead of sales.order_count, ["order_count"] gives hr.order_count,
				// and no match gives null.
				foreach (CommandSchema command in InnerList)
				{
					if ((owner == null || command.Owner == owner) && command.Name == name)
					{
						return command;
					}
				}

				return null;
			}
		}
	}
}
