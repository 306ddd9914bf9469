/*
 * Sets up the shared test database. On first use it rebuilds the sales and hr schemas, then points
 * one DatabaseSchema at them through PostgreSqlSchemaProvider. Node builds converter input, and
 * Describe turns results into text that tests can compare.
 */
using System;
using System.Collections;
using System.Xml;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SchemaExplorer.Tests
{
	// The test database (SCHEMAEXPLORER_TEST_DB, else the one that .ci/run prepares), with its objects in two schemas.
	public static class TestDatabase
	{
		public static readonly string ConnectionString = Environment.GetEnvironmentVariable("SCHEMAEXPLORER_TEST_DB")
			?? "Host=localhost;Username=schemaexplorer;Password=schemaexplorer;Database=schemaexplorer_test";
		/// <summary>
		/// The Type,Assembly form the converters load; ConverterTests expects null when either part
		/// is dropped or wrong.
		/// </summary>
		public const string ProviderType = "SchemaExplorer.PostgreSqlSchemaProvider,PostgreSqlSchemaProvider";
		/// <summary>
		/// Shared by all tests, so each object list is read only once and every test gets the same
		/// instances, as the pickers' reference matching needs.
		/// </summary>
		public static readonly DatabaseSchema Database = new DatabaseSchema();

		static TestDatabase()
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			{
				connection.Open();
				// Both schemas are dropped with cascade so each run starts from the same objects.
				// orders, order_ids and order_count exist in both schemas, while staff, staff_ids
				// and staff_count exist only in hr.
				new NpgsqlCommand(@"drop schema if exists sales cascade; drop schema if exists hr cascade;
					create schema sales; create schema hr;
					create table sales.orders (id int); create table sales.customers (id int);
					create table hr.orders (id int); create table hr.staff (id int);
					create view sales.order_ids as select id from sales.orders; create view hr.order_ids as select id from hr.orders;
					create view hr.staff_ids as select id from hr.staff;
					create function sales.order_count() returns bigint language sql as 'select count(*) from sales.orders';
					create function hr.order_count() returns bigint language sql as 'select count(*) from hr.orders';
					create function hr.staff_count() returns bigint language sql as 'select count(*) from hr.staff';", connection).ExecuteNonQuery();
			}

			// These are set only after the schemas exist; the object lists are fetched on their
			// first read.
			Database.Provider = new PostgreSqlSchemaProvider();
			Database.ConnectionString = ConnectionString;
		}

		// A stored setting: both provider elements, so that every converter finds its own.
		public static XmlNode Node(string connectionString, string providerType, string items)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml("<Root><ConnectionString>" + connectionString + "</ConnectionString><ProviderType>" + providerType
				+ "</ProviderType><ProviderClass>" + providerType + "</ProviderClass>" + items + "</Root>");
			return document.DocumentElement;
		}

		// owner.name, or the collection's owner.names, or "null".
		public static string Describe(object value)
		{
			if (value is ICollection)
			{
				ArrayList names = new ArrayList();
				foreach (object item in (ICollection)value)
				{
					names.Add(Describe(item));
				}
				// Items are joined by single spaces, and nested collections are described
				// recursively; an empty collection gives an empty string.
				return string.Join(" ", (string[])names.ToArray(typeof(string)));
			}
			return value == null ? "null" : value.ToString();
		}
	}
}
