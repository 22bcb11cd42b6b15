using System;
using System.Data;
using System.Xml;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>WELBERIA's stored-procedure calls against the SQL Server stand-in.</summary>
    [Collection("SqlServer")]
    public class WelberiaTests
    {
        [Fact]
        public void CustomerAddedReadUpdatedAndRemoved()
        {
            WELBERIA.Customer dal = new WELBERIA.Customer();
            XmlDocument configuration = new XmlDocument();
            configuration.LoadXml("<CustomerConfiguration />");
            string name = "Customer " + Guid.NewGuid().ToString("N");

            long id;
            Assert.Equal(0, dal.AddCustomer(name, "first", true, configuration, out id));
            Assert.True(id > 0);
            DataTable found = dal.Find(name);
            Assert.Equal(id, Convert.ToInt64(found.Rows[0]["CustomerID"]));

            Assert.Equal(0, dal.UpdateCustomer(id, name, "second", false, configuration));
            DataRow row = dal.GetCustomer(id).Rows[0];
            Assert.Equal("second", row["CustomerDesc"]);
            Assert.False((bool)row["CustomerEnable"]);
            Assert.Equal("<CustomerConfiguration />", row["CustomerConfiguration"]);

            Assert.Equal(0, dal.RemoveCustomer(id));
            Assert.Equal(0, dal.GetCustomer(id).Rows.Count);
        }
    }
}
