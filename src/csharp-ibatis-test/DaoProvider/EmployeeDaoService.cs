/*
 * Runs employee inserts and lookups against a PostgreSQL database through Dapper. The same SQL
 * takes its parameters from an Employee object, a DynamicParameters bag, a dictionary, or a
 * dictionary with last and first names swapped. The public methods only choose the parameter form,
 * while the shared Insert and Query helpers do the work. Every call opens its own connection and
 * disposes it when the call ends, so no state is kept between calls. Inserts write the generated
 * id back into the passed Employee, except the stored-procedure path, which only returns it.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Npgsql;

namespace DaoProvider
{
	/// <summary>
	/// Inserts and queries employees, its parameters given by class, by map or to a stored procedure.
	/// </summary>
	public class EmployeeDaoService
	{
		public const string ConnectionString = "Host=localhost;Username=northwind;Password=northwind;Database=northwind";

		private const string InsertSql = "INSERT INTO Employees (LastName, FirstName) VALUES (@LastName, @FirstName) RETURNING EmployeeID";
		private const string SelectSql = "SELECT EmployeeID, LastName, FirstName FROM Employees WHERE EmployeeID = @EmployeeID";
		/// <summary>
		/// Matches by id or by last name. A lookup with EmployeeID -1 and LastName Smith returns
		/// every Smith, while SelectSql alone matches only the id.
		/// </summary>
		private const string QuerySql = SelectSql + " OR LastName = @LastName";

		public int InsertWithParameterClass(Employee item)
		{
			return Insert(item, item);
		}

		public int InsertWithParameterMap1(Employee item)
		{
			return Insert(item, ParameterMap1(item));
		}

		public int InsertWithParameterMap2(Employee item)
		{
			return Insert(item, ParameterMap2(item));
		}

		public int InsertWithParameterMap3(Employee item)
		{
			// Values are swapped: an item with LastName Davolio and FirstName Nancy is stored with
			// LastName Nancy and FirstName Davolio.
			return Insert(item, CrossedParameterMap(item));
		}

		public int InsertWithProcdure(Employee item)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			{
				// Dapper passes the dictionary keys to InsertEmployee as named arguments, so it
				// gets the same swapped values; the returned id is not written back to item.
				return connection.ExecuteScalar<int>("InsertEmployee", CrossedParameterMap(item), commandType: CommandType.StoredProcedure);
			}
		}

		public List<Employee> QueryWithParameterClass(Employee parameterClass)
		{
			return Query(parameterClass);
		}

		public List<Employee> QueryWithParameterMap1(Employee parameterClass)
		{
			return Query(ParameterMap1(parameterClass));
		}

		public List<Employee> QueryWithParameterMap2(Employee parameterClass)
		{
			return Query(ParameterMap2(parameterClass));
		}

		public Employee QueryWithParameterClassForObject(Employee parameterClass)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			{
				// Yields null when no row has the id, as the fault test checks with id -1.
				return connection.QuerySingleOrDefault<Employee>(SelectSql, parameterClass);
			}
		}

		/// <summary>
		/// The first form of parameter map: each property added by name.
		/// </summary>
		private static DynamicParameters ParameterMap1(Employee item)
		{
			DynamicParameters map = new DynamicParameters();
			map.Add("EmployeeID", item.EmployeeID);
			map.Add("LastName", item.LastName);
			map.Add("FirstName", item.FirstName);
			return map;
		}

		/// <summary>
		/// The second form of parameter map: a dictionary from parameter name to value.
		/// </summary>
		private static Dictionary<string, object> ParameterMap2(Employee item)
		{
			return new Dictionary<string, object>
			{
				{ "EmployeeID", item.EmployeeID },
				{ "LastName", item.LastName },
				{ "FirstName", item.FirstName }
			};
		}

		/// <summary>
		/// A map that crosses the names: LastName gets FirstName and FirstName gets LastName.
		/// </summary>
		private static Dictionary<string, object> CrossedParameterMap(Employee item)
		{
			return new Dictionary<string, object>
			{
				{ "LastName", item.FirstName },
				{ "FirstName", item.LastName }
			};
		}

		private static int Insert(Employee item, object parameters)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			{
				// RETURNING EmployeeID makes the insert yield one scalar, the new id. Storing it
				// on item lets callers read it from the object as well as from the return value.
				item.EmployeeID = connection.ExecuteScalar<int>(InsertSql, parameters);
				return item.EmployeeID;
			}
		}

		private static List<Employee> Query(object parameters)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			{
				return connection.Query<Employee>(QuerySql, parameters).ToList();
			}
		}
	}
}
