using Microsoft.VisualStudio.TestTools.UnitTesting;
using DaoProvider;

namespace Test
{
	[TestClass]
	public class EmployeeDaoServiceFaultTest
	{
		/// <summary>
		///QueryWithParameterClassForObject gives null for an id that no row has
		///</summary>
		[TestMethod()]
		public void QueryWithParameterClassForObjectMissingTest()
		{
			Employee item = new Employee();
			item.EmployeeID = -1;
			// -1 is taken to be an id no row has, so the single-row query returns null.
			Assert.IsNull(new EmployeeDaoService().QueryWithParameterClassForObject(item));
		}
	}
}
