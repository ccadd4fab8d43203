using Xunit;
public class SmokeTests
{
    [Fact]
    public void EmployeeTable()
    {
        var t = new dataLinq.dbLinqDataContext("Data Source=127.0.0.1;Initial Catalog=work_log").employee;
        Assert.NotNull(t);
        Assert.NotNull(System.Configuration.ConfigurationManager.ConnectionStrings["constr"]);
    }
}
