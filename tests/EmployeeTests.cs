/*
 * Tests the employee, report-relation and company-master data access classes against the shared
 * work_log database. Rows use ids from Ids.Next(), and sign-in names get such an id appended,
 * because several lookups search by name alone. Most steps read back through a new DAL instance,
 * so each result reflects what an earlier instance stored.
 */
using System;
using System.Linq;
using dataAcess;
using dataLinq;
using Xunit;

[Collection("work_log")]
public class EmployeeTests
{
    static employee Person(int company, int department, string eName, int active, int xv = 0) =>
        new employee { cName = eName, eName = eName, pwd = "pw", isActive = active, companyId = company, departmentId = department, xv = xv };

    static string Unique(string name) => name + Ids.Next();

    [Fact]
    public void AddFindSignInChangePasswordUpdateAndDelete()
    {
        int company = Ids.Next(), department = Ids.Next();
        string eName = Unique("ann");
        int id = int.Parse(new dalEmployee().InsertRecord(Person(company, department, eName, 1)));
        var leader = new dalReportrelation();
        // This relation lets the end of the test show that deleting the employee also removes its
        // relations.
        leader.insertRecord(new reportRelation { leaderId = Ids.Next(), employeeId = id });

        Assert.Equal(id, new dalEmployee().selectRecordByEname(eName).employeeId);
        Assert.Equal(id, new dalEmployee().selectRecordByEnameListable(eName).Single().employeeId);
        Assert.Equal(eName, new dalEmployee().selectRecordById(id).eName);
        Assert.Single(new dalEmployee().selectRecordByEnameAndPwdListable(eName, "pw"));
        Assert.Empty(new dalEmployee().selectRecordByEnameAndPwdListable(eName, "wrong"));

        // The (id, string) overload sets the password and returns true; for an id with no row it
        // returns false.
        Assert.True(new dalEmployee().updateRecord(id, "new"));
        Assert.Single(new dalEmployee().selectRecordByEnameAndPwdListable(eName, "new"));

        // This object is built here rather than loaded, and updateRecord(employee) writes its
        // values to the row with the same employeeId.
        var detached = Person(company, department, eName, 1, 7);
        detached.employeeId = id;
        detached.pwd = "new";
        detached.cName = "Ann Lee";
        new dalEmployee().updateRecord(detached);
        Assert.Equal("Ann Lee", new dalEmployee().selectRecordById(id).cName);

        new dalEmployee().deleteRecord(id);
        Assert.Null(new dalEmployee().selectRecordById(id));
        Assert.Empty(new dalReportrelation().selectRecordByEmployeeid(id));
    }

    [Fact]
    public void MissingAndInactiveEmployees()
    {
        int company = Ids.Next();
        string eName = Unique("idle");
        new dalEmployee().InsertRecord(Person(company, Ids.Next(), eName, 0));

        // With isActive 0 even the right password finds no row, and employeeCount, which counts
        // active employees only, gives 0.
        Assert.Empty(new dalEmployee().selectRecordByEnameAndPwdListable(eName, "pw"));
        Assert.Null(new dalEmployee().selectRecordById(-1));
        Assert.Null(new dalEmployee().selectRecordByEname(Unique("nobody")));
        Assert.False(new dalEmployee().updateRecord(-1, "pw"));
        Assert.Equal(0, new dalEmployee().employeeCount(company));
    }

    [Fact]
    public void ListsByDepartmentAndCompany()
    {
        int company = Ids.Next(), dept = Ids.Next();
        var dal = new dalEmployee();
        int me = int.Parse(dal.InsertRecord(Person(company, dept, Unique("me"), 1, 2)));
        int colleague = int.Parse(dal.InsertRecord(Person(company, dept, Unique("colleague"), 1, 1)));
        int idle = int.Parse(dal.InsertRecord(Person(company, dept, Unique("idle"), 0, 3)));
        for (int i = 0; i < 14; i++) dal.InsertRecord(Person(company, dept + 1, Unique("other"), 1));

        // xv is 2 for me, 1 for colleague and 3 for idle, so the expected order colleague, me,
        // idle shows these lists sort by xv. The active list drops idle, and the NoMe list drops
        // me as well.
        Assert.Equal(new[] { colleague, me, idle }, new dalEmployee().selectRecordByDepartmentidListable(dept).Select(e => e.employeeId));
        Assert.Equal(new[] { colleague, me }, new dalEmployee().selectRecordActiveByDepartmentidListable(dept).Select(e => e.employeeId));
        Assert.Equal(new[] { colleague }, new dalEmployee().selectRecordActiveByDepartmentidNoMeListable(dept, me).Select(e => e.employeeId));

        var firstPage = new dalEmployee().selectRecordByCompanyidListable(company, 0);
        // The company has 17 employees: 3 in dept and 14 in dept + 1. Page 0 holds 15 of them,
        // including all three of dept, and page 1 holds the other 2.
        Assert.Equal(15, firstPage.Count);
        Assert.Equal(3, firstPage.Count(e => e.departmentId == dept));
        Assert.Equal(2, new dalEmployee().selectRecordByCompanyidListable(company, 1).Count);
        // The active lists and employeeCount leave out idle, giving 16 of 17; excluding me as well
        // gives 15.
        Assert.Equal(16, new dalEmployee().selectRecordActiveByCompanyidListable(company).Count);
        Assert.DoesNotContain(new dalEmployee().selectRecordActiveByCompanyidAndNoMeListable(company, me), e => e.employeeId == me || e.employeeId == idle);
        Assert.Equal(15, new dalEmployee().selectRecordActiveByCompanyidAndNoMeListable(company, me).Count);
        Assert.Equal(16, new dalEmployee().employeeCount(company));
    }

    [Fact]
    public void FailedSignInsLockForThirtyMinutes()
    {
        string eName = Unique("guess");
        int id = int.Parse(new dalEmployee().InsertRecord(Person(Ids.Next(), Ids.Next(), eName, 1)));
        // Four failed sign-ins raise nu to 4 without a lock. The fifth resets nu to 0 and sets
        // ativeTime about 30 minutes ahead.
        for (int i = 0; i < 4; i++) new dalEmployee().updateRecord(eName, 1);
        Assert.Equal(4, new dalEmployee().selectRecordById(id).nu);
        Assert.Null(new dalEmployee().selectRecordById(id).ativeTime);

        new dalEmployee().updateRecord(eName, 1);
        var locked = new dalEmployee().selectRecordById(id);
        Assert.Equal(0, locked.nu);
        Assert.InRange(locked.ativeTime.Value, DateTime.Now.AddMinutes(29), DateTime.Now.AddMinutes(31));

        // Passing 0 clears the counter, here after one more failure following the lock.
        new dalEmployee().updateRecord(eName, 1);
        new dalEmployee().updateRecord(eName, 0);
        Assert.Equal(0, new dalEmployee().selectRecordById(id).nu);

        var until = new DateTime(2030, 1, 2, 3, 4, 5);
        // The (string, DateTime) overload writes ativeTime directly, and the value reads back
        // equal to the second.
        new dalEmployee().updateRecord(eName, until);
        Assert.Equal(until, new dalEmployee().selectRecordById(id).ativeTime);
    }

    [Fact]
    public void MailCounter()
    {
        int id = int.Parse(new dalEmployee().InsertRecord(Person(Ids.Next(), Ids.Next(), Unique("mail"), 1)));
        new dalEmployee().updateRecord(id, 1);
        new dalEmployee().updateRecord(id, 5);
        // Calls with 1 and then 5 leave a count of 2, so each nonzero call adds one whatever
        // number is passed. Passing 0 resets the count.
        Assert.Equal(2, new dalEmployee().mails(id));
        new dalEmployee().updateRecord(id, 0);
        Assert.Equal(0, new dalEmployee().mails(id));
    }
}

[Collection("work_log")]
public class ReportRelationTests
{
    [Fact]
    public void AddListCheckAndRemovePairs()
    {
        int leader = Ids.Next(), a = Ids.Next(), b = Ids.Next();
        var dal = new dalReportrelation();
        dal.insertRecord(new reportRelation { leaderId = leader, employeeId = a, leaderName = "boss", employeeName = "a" });
        dal.insertRecord(new reportRelation { leaderId = leader, employeeId = b });
        dal.insertRecord(new reportRelation { leaderId = b, employeeId = a });

        Assert.Equal(new[] { a, b }, new dalReportrelation().selectRecordByLeaderId(leader).Select(r => r.employeeId).OrderBy(x => x));
        Assert.Equal(2, new dalReportrelation().selectRecordByEmployeeid(a).Count);
        // hasRecord takes the employee first and the leader second: (a, leader) finds the pair,
        // while the reverse finds none.
        Assert.Equal(1, new dalReportrelation().hasRecord(a, leader));
        Assert.Equal(0, new dalReportrelation().hasRecord(leader, a));

        new dalReportrelation().deleteRecordAllByEmployeeid(a);
        Assert.Empty(new dalReportrelation().selectRecordByEmployeeid(a));
        // Deleting all of a's rows removes both of them, under leader and under b, and leaves
        // leader's row for b.
        Assert.Single(new dalReportrelation().selectRecordByLeaderId(leader));
    }
}

[Collection("work_log")]
public class CompanyMasterTests
{
    [Fact]
    public void AddCountAndRemoveMembers()
    {
        int company = Ids.Next(), a = Ids.Next(), b = Ids.Next();
        new dalCompanyMaster().insertRecord(new companyMaster { companyId = company, employeeId = a });
        new dalCompanyMaster().insertRecord(new companyMaster { companyId = company, employeeId = b });
        Assert.Equal(1, new dalCompanyMaster().selectRecordCount(company, a));
        // The count is per company and employee pair, so the same employee under company + 1 gives
        // 0.
        Assert.Equal(0, new dalCompanyMaster().selectRecordCount(company + 1, a));

        new dalCompanyMaster().deleteRecordByCompany(company);
        Assert.Equal(0, new dalCompanyMaster().selectRecordCount(company, b));
    }

    [Fact]
    public void DuplicateAddThrowsWithTheOriginalText()
    {
        int company = Ids.Next(), a = Ids.Next();
        new dalCompanyMaster().insertRecord(new companyMaster { companyId = company, employeeId = a });
        // Assert.Throws needs the exception to be exactly Exception, not a subclass. Its message
        // names the SqlException type and carries the duplicate-key text.
        var e = Assert.Throws<Exception>(() => new dalCompanyMaster().insertRecord(new companyMaster { companyId = company, employeeId = a }));
        Assert.StartsWith("System.Data.SqlClient.SqlException", e.Message);
        Assert.Contains("duplicate key", e.Message);
    }
}
