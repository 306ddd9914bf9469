/*
 * Checks the TypeConverters of the database and schema types against the PostgreSQL test database.
 * Every value must survive a trip to XmlNode and back, unusable connection settings must give
 * null, and each accepted XML shape must resolve to the expected objects. Objects are compared by
 * their owner.name text, not by reference.
 */
using System;
using System.ComponentModel;
using System.Xml;
using Xunit;

namespace SchemaExplorer.Tests
{
	public class ConverterTests
	{
		private static DatabaseSchema Database
		{
			get { return TestDatabase.Database; }
		}

		/// <summary>
		/// ConvertTo gives the stored XML and ConvertFrom reads it back. The result must have the
		/// same type and the same Describe text, so a collection must also keep the order of its
		/// items.
		/// </summary>
		private static object RoundTrip(object value)
		{
			TypeConverter converter = TypeDescriptor.GetConverter(value.GetType());
			object result = converter.ConvertFrom((XmlNode)converter.ConvertTo(value, typeof(XmlNode)));
			Assert.IsType(value.GetType(), result);
			Assert.Equal(TestDatabase.Describe(value), TestDatabase.Describe(result));
			return result;
		}

		[Fact]
		public void DatabaseSchemaRoundTrips()
		{
			// Describe of a DatabaseSchema is only its type name, so the connection string and the
			// provider are checked here.
			DatabaseSchema database = (DatabaseSchema)RoundTrip(Database);
			Assert.Equal(TestDatabase.ConnectionString, database.ConnectionString);
			Assert.IsType<PostgreSqlSchemaProvider>(database.Provider);
		}

		[Fact]
		public void TableSchemaRoundTrips()
		{
			TableSchema table = (TableSchema)RoundTrip(Database.Tables["sales", "orders"]);
			Assert.Equal(TestDatabase.ConnectionString, table.Database.ConnectionString);
		}

		[Fact]
		public void TableSchemaCollectionRoundTrips()
		{
			// The items are not in database order, so the round trip must keep the order as given.
			RoundTrip(new TableSchemaCollection(new TableSchema[] { Database.Tables["sales", "orders"], Database.Tables["hr", "staff"], Database.Tables["sales", "customers"] }));
		}

		[Fact]
		public void ViewSchemaRoundTrips()
		{
			RoundTrip(Database.Views["sales", "order_ids"]);
		}

		[Fact]
		public void ViewSchemaCollectionRoundTrips()
		{
			RoundTrip(new ViewSchemaCollection(new ViewSchema[] { Database.Views["sales", "order_ids"], Database.Views["hr", "staff_ids"] }));
		}

		[Fact]
		public void CommandSchemaRoundTrips()
		{
			RoundTrip(Database.Commands["sales", "order_count"]);
		}

		[Fact]
		public void CommandSchemaCollectionRoundTrips()
		{
			RoundTrip(new CommandSchemaCollection(new CommandSchema[] { Database.Commands["sales", "order_count"], Database.Commands["hr", "staff_count"] }));
		}

		[Theory]
		[InlineData(typeof(DatabaseSchema))]
		[InlineData(typeof(TableSchema))]
		[InlineData(typeof(TableSchemaCollection))]
		[InlineData(typeof(ViewSchema))]
		[InlineData(typeof(ViewSchemaCollection))]
		[InlineData(typeof(CommandSchema))]
		[InlineData(typeof(CommandSchemaCollection))]
		public void ConvertFromGivesNullWithoutConnectionStringOrLoadableProvider(Type type)
		{
			// Each of the seven converters must give null in four cases: an empty connection
			// string, a provider type with no assembly part, a type missing from its assembly, and
			// an assembly that can't be found.
			TypeConverter converter = TypeDescriptor.GetConverter(type);
			Assert.Null(converter.ConvertFrom(TestDatabase.Node("", TestDatabase.ProviderType, "")));
			Assert.Null(converter.ConvertFrom(TestDatabase.Node(TestDatabase.ConnectionString, "SchemaExplorer.PostgreSqlSchemaProvider", "")));
			Assert.Null(converter.ConvertFrom(TestDatabase.Node(TestDatabase.ConnectionString, "SchemaExplorer.NoSuchProvider,PostgreSqlSchemaProvider", "")));
			Assert.Null(converter.ConvertFrom(TestDatabase.Node(TestDatabase.ConnectionString, "SchemaExplorer.PostgreSqlSchemaProvider,NoSuchAssembly", "")));
		}

		/// <summary>
		/// An item gives its owner and name as child elements or only a Name attribute, inside a
		/// wrapping element or directly under the root. A name without an owner matches the one
		/// schema that holds it, and a missing object makes the whole result null.
		/// </summary>
		[Theory]
		[InlineData(typeof(TableSchema), "<Table><Owner>sales</Owner><Name>missing</Name></Table>", "null")]
		[InlineData(typeof(TableSchema), "<Table Name='staff'/>", "hr.staff")]
		[InlineData(typeof(TableSchemaCollection), "<Tables><Table Name='staff'/><Table><Name>customers</Name></Table></Tables>", "sales.customers hr.staff")]
		[InlineData(typeof(TableSchemaCollection), "<Tables><Table><Owner>hr</Owner><Name>missing</Name></Table></Tables>", "null")]
		[InlineData(typeof(ViewSchema), "<View Name='staff_ids'/>", "hr.staff_ids")]
		[InlineData(typeof(ViewSchemaCollection), "<SelectedViews><SelectedItem><Owner>sales</Owner><Name>order_ids</Name></SelectedItem></SelectedViews><SelectedItem><Name>staff_ids</Name></SelectedItem>", "sales.order_ids hr.staff_ids")]
		[InlineData(typeof(CommandSchema), "<SelectedCommand><Name>staff_count</Name></SelectedCommand>", "hr.staff_count")]
		[InlineData(typeof(CommandSchemaCollection), "<SelectedItem><Name>staff_count</Name></SelectedItem>", "hr.staff_count")]
		public void ConvertFromReadsEachInputForm(Type type, string items, string expected)
		{
			// Node places the item XML after the connection and provider elements. staff_count
			// exists only in hr, so a bare name gives hr.staff_count.
			object value = TypeDescriptor.GetConverter(type).ConvertFrom(TestDatabase.Node(TestDatabase.ConnectionString, TestDatabase.ProviderType, items));
			Assert.Equal(expected, TestDatabase.Describe(value));
		}
	}
}
