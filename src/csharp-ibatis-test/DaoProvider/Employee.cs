namespace DaoProvider
{
	/// <summary>
	/// A row of the Employees table.
	/// </summary>
	public class Employee
	{
		/// <summary>
		/// Insert overwrites this with the key the database returns; it is zero before that.
		/// </summary>
		public int EmployeeID { get; set; }
		public string LastName { get; set; }
		public string FirstName { get; set; }
	}
}
