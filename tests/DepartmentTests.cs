/*
 * Checks dalDepartment against the shared work_log database, taking fresh company ids from
 * Ids.Next() to keep each test's queries apart from rows that other tests leave behind. It covers
 * a full add, read, update and delete cycle, company lists with their ten-row pages, and child
 * lists by parent.
 */
using System;
using System.Linq;
using dataAcess;
using dataLinq;
using Xunit;

[Collection("work_log")]
public class DepartmentTests
{
    static department Dept(int company, int parent, int xv, string name) =>
        new department { cName = name, companyId = company, parentId = parent, xv = xv };

    [Fact]
    public void AddGetUpdateAndDelete()
    {
        int company = Ids.Next();
        int id = int.Parse(new dalDepartment().insertRecord(Dept(company, 0, 1, "Sales")));

        Assert.Equal("Sales", new dalDepartment().selectRecordById(id).cName);
        Assert.Equal(1, new dalDepartment().selectCountByCompanyId(company));

        new dalDepartment().updateRecord(new department { departmentId = id, cName = "Sales East", companyId = company, parentId = 0, xv = 2 });
        var changed = new dalDepartment().selectRecordById(id);
        Assert.Equal("Sales East", changed.cName);
        Assert.Equal(2, changed.xv);

        new dalDepartment().deleteRecord(id);
        Assert.Null(new dalDepartment().selectRecordById(id));
        // Deleting a row that is already gone throws; ThrowsAny accepts any exception type.
        Assert.ThrowsAny<Exception>(() => new dalDepartment().deleteRecord(id));
    }

    [Fact]
    public void CompanyListAndPagesOfTenByParent()
    {
        int company = Ids.Next();
        var dal = new dalDepartment();
        // Rows go in with parentId 11 down to 0, so getting 0 to 11 back shows the list is sorted
        // by parentId and not kept in insertion order.
        for (int i = 11; i >= 0; i--) dal.insertRecord(Dept(company, i, 0, "d" + i));
        dal.insertRecord(Dept(Ids.Next(), 0, 0, "elsewhere"));

        Assert.Equal(Enumerable.Range(0, 12), new dalDepartment().selectRecordByCompayidListable(company).Select(d => d.parentId));
        Assert.Equal(Enumerable.Range(0, 10), new dalDepartment().selectRecordByCompayidListable2(company, 0).Select(d => d.parentId));
        // Page 0 held parentIds 0 to 9, so page 1 has only the remaining 10 and 11.
        Assert.Equal(new[] { 10, 11 }, new dalDepartment().selectRecordByCompayidListable2(company, 1).Select(d => d.parentId));
    }

    [Fact]
    public void ChildrenListedWithinCompanyByXvButCountedAcrossCompanies()
    {
        int company = Ids.Next(), other = Ids.Next();
        int parent = int.Parse(new dalDepartment().insertRecord(Dept(company, 0, 0, "top")));
        var dal = new dalDepartment();
        dal.insertRecord(Dept(company, parent, 2, "second"));
        dal.insertRecord(Dept(company, parent, 1, "first"));
        dal.insertRecord(Dept(other, parent, 0, "other company"));

        Assert.Equal(new[] { "first", "second" }, new dalDepartment().selectRecordByParent(company, parent).Select(d => d.cName));
        // The count is 3 because it includes the other company's child, while the list above holds
        // only company's two, in xv order (1, then 2).
        Assert.Equal(3, new dalDepartment().selectRecordCountByParent(parent));
    }
}
