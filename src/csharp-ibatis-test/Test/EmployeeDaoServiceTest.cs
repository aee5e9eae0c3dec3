/*
 * Tests EmployeeDaoService end to end. The insert tests write an employee with random names
 * through one insert path and read it back with QueryWithParameterClassForObject. The query tests
 * run one filter through three parameter paths and expect the same row count. Each test creates
 * its own service, so tests share nothing beyond the stored rows.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Linq;
using DaoProvider;

namespace Test
{
	[TestClass]
	public class EmployeeDaoServiceTest
	{
        /// <summary>
        /// The MSTest runner fills this in through the TestContext property; no test here reads it.
        /// </summary>
        private TestContext testContextInstance;

        /// <summary>
        ///  Gets or sets the test context which provides
        ///  information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

		/// <summary>
		///A test for InsertWithParameterClass
		///</summary>
		[TestMethod()]
		public void InsertWithParameterClassTest()
		{
			EmployeeDaoService target = new EmployeeDaoService();
			Employee item = new Employee();
			// A GUID string's first 10 characters are 8 hex digits, a hyphen and one more hex
			// digit, e.g. "3f2a9c01-7", so each run inserts names unlikely to match earlier rows.
			item.LastName = Guid.NewGuid().ToString().Substring(0, 10);
			item.FirstName = Guid.NewGuid().ToString().Substring(0, 10);
			// Only a nonzero return is checked; what the number means is left to the service.
			int actual = target.InsertWithParameterClass(item);
			Assert.AreNotEqual(0, actual);
			// The lookup passes the same object that was inserted, so the asserts compare the
			// values as stored and mapped back.
			Employee oldItem = target.QueryWithParameterClassForObject(item);
			Assert.IsNotNull(oldItem);
			Assert.AreEqual(oldItem.LastName, item.LastName);
			Assert.AreEqual(oldItem.FirstName, item.FirstName);
		}

		/// <summary>
		///A test for InsertWithParameterMap1
		///</summary>
		[TestMethod()]
		public void InsertWithParameterMap1Test()
		{
			EmployeeDaoService target = new EmployeeDaoService();
			Employee item = new Employee();
			item.LastName = Guid.NewGuid().ToString().Substring(0, 10);
			item.FirstName = Guid.NewGuid().ToString().Substring(0, 10);
			int actual = target.InsertWithParameterMap1(item);
			Assert.AreNotEqual(0, actual);
			Employee oldItem = target.QueryWithParameterClassForObject(item);
			Assert.IsNotNull(oldItem);
			Assert.AreEqual(oldItem.LastName, item.LastName);
			Assert.AreEqual(oldItem.FirstName, item.FirstName);
		}

		/// <summary>
		///A test for InsertWithParameterMap2
		///</summary>
		[TestMethod()]
		public void InsertWithParameterMap2Test()
		{
			EmployeeDaoService target = new EmployeeDaoService();
			Employee item = new Employee();
			item.LastName = Guid.NewGuid().ToString().Substring(0, 10);
			item.FirstName = Guid.NewGuid().ToString().Substring(0, 10);
			int actual = target.InsertWithParameterMap2(item);
			Assert.AreNotEqual(0, actual);
			Employee oldItem = target.QueryWithParameterClassForObject(item);
			Assert.IsNotNull(oldItem);
			Assert.AreEqual(oldItem.LastName, item.LastName);
			Assert.AreEqual(oldItem.FirstName, item.FirstName);
		}

		/// <summary>
		///A test for InsertWithParameterMap3
		///</summary>
		[TestMethod()]
		public void InsertWithParameterMap3Test()
		{
			EmployeeDaoService target = new EmployeeDaoService();
			Employee item = new Employee();
			item.LastName = Guid.NewGuid().ToString().Substring(0, 10);
			item.FirstName = Guid.NewGuid().ToString().Substring(0, 10);
			int actual = target.InsertWithParameterMap3(item);
			Assert.AreNotEqual(0, actual);
			Employee oldItem = target.QueryWithParameterClassForObject(item);
			Assert.IsNotNull(oldItem);
			// Fields are compared crosswise: this insert path is expected to store the supplied
			// LastName as FirstName and the supplied FirstName as LastName.
			Assert.AreEqual(oldItem.FirstName, item.LastName);
			Assert.AreEqual(oldItem.LastName, item.FirstName);
		}

		/// <summary>
		///A test for InsertWithProcdure
		///</summary>
		[TestMethod()]
		public void InsertWithProcdureTest()
		{
			EmployeeDaoService target = new EmployeeDaoService();
			Employee item = new Employee();
			item.LastName = Guid.NewGuid().ToString().Substring(0, 10);
			item.FirstName = Guid.NewGuid().ToString().Substring(0, 10);
			int actual = target.InsertWithProcdure(item);
			Assert.AreNotEqual(0, actual);
			// Unlike the other insert tests, the procedure's return value is treated as the new
			// row's key and copied into EmployeeID before the lookup.
			item.EmployeeID = actual;
			Employee oldItem = target.QueryWithParameterClassForObject(item);
			Assert.IsNotNull(oldItem);
			// Same crosswise expectation as InsertWithParameterMap3Test.
			Assert.AreEqual(oldItem.FirstName, item.LastName);
			Assert.AreEqual(oldItem.LastName, item.FirstName);
		}

		/// <summary>
		///A test for QueryWithParameterClass
		///</summary>
		[TestMethod()]
		public void QueryWithParameterClassTest()
		{
			EmployeeDaoService target = new EmployeeDaoService();
			Employee parameterClass = new Employee();
			// The expected count of 2 depends on rows already stored for this filter. Rows added
			// by the insert tests can never have LastName "Fuller", since their names hold only
			// hex digits and a hyphen.
			parameterClass.EmployeeID = 1;
			parameterClass.LastName = "Fuller";
			System.Collections.IList actual = target.QueryWithParameterClass(parameterClass);
			Assert.AreEqual(2, actual.Count);
		}

		/// <summary>
		///A test for QueryWithParameterMap1
		///</summary>
		[TestMethod()]
		public void QueryWithParameterMap1Test()
		{
			EmployeeDaoService target = new EmployeeDaoService();
			Employee parameterClass = new Employee();
			parameterClass.EmployeeID = 1;
			parameterClass.LastName = "Fuller";
			// Same filter and expected count as QueryWithParameterClassTest, sent through a
			// different parameter mapping, so all three query paths must agree.
			System.Collections.IList actual = target.QueryWithParameterMap1(parameterClass);
			Assert.AreEqual(2, actual.Count);
		}

		/// <summary>
		///A test for QueryWithParameterMap2
		///</summary>
		[TestMethod()]
		public void QueryWithParameterMap2Test()
		{
			EmployeeDaoService target = new EmployeeDaoService();
			Employee parameterClass = new Employee();
			parameterClass.EmployeeID = 1;
			parameterClass.LastName = "Fuller";
			System.Collections.IList actual = target.QueryWithParameterMap2(parameterClass);
			Assert.AreEqual(2, actual.Count);
		}
	}
}
