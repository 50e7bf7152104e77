/*
 * Tests Lab4DataAccess against its database. They add a student or a module, read it back as the
 * last row of the full table, update it and read it again. The row is fetched again at index num -
 * 1, and the student test requires the new number to equal the row count, so rows must be numbered
 * from 1 without gaps. No test deletes the rows it adds.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Data;
using Lab4.Layers;

namespace UnitTestProject1
{
    [TestClass]
    public class DataAccessTests
    {
        private readonly Lab4DataAccess dbAccess = new Lab4DataAccess();

        [TestMethod]
        public void StudentAddAndUpdate()
        {
            dbAccess.addStudent("Tomas", "Nolan");
            DataTable dt = dbAccess.getAllStudents();
            DataRow last = dt.Rows[dt.Rows.Count - 1];
            Assert.AreEqual("Tomas", last["first name"]);
            Assert.AreEqual("Nolan", last["last name"]);
            int num = (int)last["student num"];
            Assert.AreEqual(dt.Rows.Count, num);

            dbAccess.updateStudent(num, "Tom", "Noonan");
            DataRow updated = dbAccess.getAllStudents().Rows[num - 1];
            Assert.AreEqual("Tom", updated["first name"]);
            Assert.AreEqual("Noonan", updated["last name"]);
        }

        [TestMethod]
        public void ModuleAddAndUpdate()
        {
            dbAccess.addModule("TEST100", 2, 1);
            DataTable dt = dbAccess.getAllModule();
            DataRow last = dt.Rows[dt.Rows.Count - 1];
            Assert.AreEqual("TEST100", last["module code"]);
            int num = (int)last["module num"];

            dbAccess.updateModule(num, "TEST200", 3, 2);
            DataRow updated = dbAccess.getAllModule().Rows[num - 1];
            Assert.AreEqual("TEST200", updated["module code"]);
            Assert.AreEqual(2, updated["lecturer num"]);
            Assert.AreEqual(3, updated["fc num"]);
            // The single-module query must return the lecturer and fc row that numbers 2 and 3
            // point to. Those rows must already exist in the database.
            DataRow single = dbAccess.getSingleModules(num).Rows[0];
            Assert.AreEqual("Eileen Ryan", single["lecturer"]);
            Assert.AreEqual("eileen.ryan@college.ie", single["lecturer email"]);
            Assert.AreEqual("Business", single["fc name"]);
        }

        [TestMethod]
        public void ModulesOfStudent()
        {
            // Student 1 is expected to have two modules and student 3 none, so this test depends
            // on data already stored.
            Assert.AreEqual(2, dbAccess.getAllModules(1).Rows.Count);
            Assert.AreEqual(0, dbAccess.getAllModules(3).Rows.Count);
        }
    }
}
