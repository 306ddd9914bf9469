/*
 * The views of a database as a read-only list built from the constructor's array, with lookups by
 * index, by name, or by owner and name.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using SchemaExplorer.Design;

namespace SchemaExplorer
{
	[TypeConverter(typeof(ViewSchemaCollectionTypeConverter))]
	[Editor(typeof(ViewSchemaCollectionPicker), typeof(UITypeEditor))]
	public class ViewSchemaCollection : ReadOnlyCollectionBase
	{
		public ViewSchemaCollection(ViewSchema[] views)
		{
			InnerList.AddRange(views);
		}

		public ViewSchema this[int index]
		{
			get { return (ViewSchema)InnerList[index]; }
		}

		public ViewSchema this[string name]
		{
			get { return this[null, name]; }
		}

		// A null owner matches any owner.
		public ViewSchema this[string owner, string name]
		{
			get
			{
				// The earliest case-sensitive match is returned: if hr.order_ids comes before
				// sales.order_ids, ["order_ids"] is hr.order_ids. It is null when none match.
				foreach (ViewSchema view in InnerList)
				{
					if ((owner == null || view.Owner == owner) && view.Name == name)
					{
						return view;
					}
				}

				return null;
			}
		}
	}
}
