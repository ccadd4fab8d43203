/*
 * Tests the report data-access classes against the shared work_log database. Each test draws fresh
 * numbers from Ids, so rows left by other tests never match its filters. Each test writes through
 * one of the dal classes, then reads back through the same class, or through the data context for
 * backups. The assertions pin down how the classes behave: what a full update leaves alone, which
 * company may append a reply, how a reader's month is sorted, and how deletes by month or details
 * id narrow. They also show what a missing row gives back: null, zero or an exception.
 */
using System;
using System.Linq;
using dataAcess;
using dataLinq;
using Xunit;

/// <summary>
/// Every class in the "work_log" collection shares one WorkLogFixture, which drops and reinstalls
/// the database once, and xUnit does not run these classes in parallel.
/// </summary>
[Collection("work_log")]
public class ReportDetailsTests
{
    /// <summary>
    /// Starts with hasReply 0 and reply "old;" so the tests can see whether an update keeps,
    /// replaces or prepends the reply.
    /// </summary>
    static reportDetails Details(int company, int writer, string title) => new reportDetails
    {
        title = title, reportDate1 = new DateTime(2026, 12, 7), reportDate2 = new DateTime(2026, 12, 11), tdate = new DateTime(2026, 12, 11, 17, 30, 0),
        details = "done this week", employeeId = writer, companyId = company, docType = 1, hasReply = 0, reply = "old;", readers = ",3,", writerCname = "Li"
    };

    [Fact]
    public void AddGetUpdateAndDelete()
    {
        int company = Ids.Next();
        int id = new dalReportDetials().insertRecord(Details(company, 5, "Weekly"));
        Assert.True(id > 0);
        Assert.Equal("Weekly", new dalReportDetials().selectRecord(id).title);

        // The edit also sets hasReply and reply, so the asserts below can show the full update
        // leaves both untouched while title, details and writer change.
        var edited = Details(company, 6, "Weekly, edited");
        edited.reportDetailsId = id;
        // A 5000-character body checks that details are saved without being cut short.
        edited.details = new string('x', 5000);
        edited.hasReply = 9;
        edited.reply = "lost";
        new dalReportDetials().updateRecord(edited);
        var saved = new dalReportDetials().selectRecord(id);
        Assert.Equal("Weekly, edited", saved.title);
        Assert.Equal(5000, saved.details.Length);
        Assert.Equal(6, saved.employeeId);
        Assert.Equal(0, saved.hasReply);
        Assert.Equal("old;", saved.reply);

        new dalReportDetials().deleteRecord(id);
        Assert.Null(new dalReportDetials().selectRecord(id));
        // Once the row is deleted, the full update throws an InvalidOperationException instead of
        // inserting the row again.
        Assert.ThrowsAny<InvalidOperationException>(() => new dalReportDetials().updateRecord(edited));
    }

    [Fact]
    public void ReplyGoesInFrontOnlyWithinTheCompany()
    {
        int company = Ids.Next();
        int id = new dalReportDetials().insertRecord(Details(company, 5, "Weekly"));

        // With the matching company the call returns writer and title joined by "$" (5 and
        // "Weekly" give "5$Weekly"). With any other company it returns the rejection text and
        // writes nothing.
        Assert.Equal("5$Weekly", new dalReportDetials().updateRecord(id, "new;", company));
        Assert.Equal("非法访问", new dalReportDetials().updateRecord(id, "intruder;", company + 1));

        var saved = new dalReportDetials().selectRecord(id);
        Assert.Equal(1, saved.hasReply);
        // The new reply is put before the old one: "new;" + "old;" gives "new;old;". The rejected
        // call left no trace.
        Assert.Equal("new;old;", saved.reply);
    }
}

[Collection("work_log")]
public class ReportTests
{
    /// <summary>
    /// Each title is "t" plus the day, so sort checks can compare titles alone. The day also sets
    /// tdate.
    /// </summary>
    static report Row(int writer, int reader, int yearMon, int? docType, int day, int detailsId = 0) => new report
    {
        writer = writer, reader = reader, yearMon = yearMon, docType = docType, reportDetailsId = detailsId, title = "t" + day,
        reportDate1 = new DateTime(2026, 12, 1), reportDate2 = new DateTime(2026, 12, 5), tdate = new DateTime(2026, 12, day, 9, 0, 0, 123)
    };

    [Fact]
    public void ReadersMonthOrderedByDocTypeThenDate()
    {
        int writer = Ids.Next(), reader = Ids.Next();
        new dalReport().insertRecord(Row(writer, reader, 202612, 1, 3));
        new dalReport().insertRecord(new[] { Row(writer, reader, 202612, 2, 9), Row(writer, reader, 202612, null, 1), Row(writer, reader, 202612, 2, 4), Row(writer, reader, 202611, 3, 2) });

        // The 202611 row is left out. The rest sort by docType from high to low with null last,
        // then by tdate from early to late: type 2 gives t4 (day 4) then t9 (day 9), then t3 (type
        // 1), then t1 (null).
        Assert.Equal(new[] { "t4", "t9", "t3", "t1" }, new dalReport().selectRecord(reader, 202612).Select(r => r.title));
    }

    [Fact]
    public void DeleteByReportAndOlderMonths()
    {
        int writer = Ids.Next(), reader = Ids.Next(), details = Ids.Next();
        new dalReport().insertRecord(new[] { Row(writer, reader, 202610, 1, 1), Row(writer, reader, 202611, 1, 2), Row(writer, reader, 202612, 1, 3, details), Row(writer, reader, 202612, 1, 4) });

        // Only months before 202611 are removed: the 202610 row goes, the 202611 row stays.
        new dalReport().deleteRecord(writer, 202611);
        Assert.Empty(new dalReport().selectRecord(reader, 202610));
        Assert.Single(new dalReport().selectRecord(reader, 202611));

        // Removes only rows whose reportDetailsId is details, so t3 goes and t4, with id 0, stays.
        new dalReport().deleteRecord(details);
        Assert.Equal(new[] { "t4" }, new dalReport().selectRecord(reader, 202612).Select(r => r.title));
    }

    [Fact]
    public void Drafts()
    {
        int employee = Ids.Next();
        Assert.Equal(0, new dalReport().selectRecordCount(employee));
        // With no draft, the count is 0 but the fetch by employee throws.
        Assert.ThrowsAny<InvalidOperationException>(() => new dalReport().selectRecordById(employee));

        new dalReport().insertRecordTemp(new reportTemp { employeeId = employee, title = "draft", details = "first" });
        Assert.Equal(1, new dalReport().selectRecordCount(employee));
        // A draft is found by employeeId, so this update replaces the one inserted above.
        new dalReport().updateRecordTemp(new reportTemp { employeeId = employee, title = "draft 2", details = "second" });
        var draft = new dalReport().selectRecordById(employee);
        Assert.Equal("draft 2", draft.title);
        Assert.Equal("second", draft.details);

        new dalReport().deleteRecordTemp(employee);
        Assert.Equal(0, new dalReport().selectRecordCount(employee));
    }
}

[Collection("work_log")]
public class UnsentBackupAndReplyTests
{
    [Fact]
    public void UnsentReports()
    {
        int employee = Ids.Next();
        // A missing unsent report comes back as null, not an exception.
        Assert.Null(new dalReportNotSubmit().selectRecord(employee));
        new dalReportNotSubmit().insertRecord(new reportNotSubmit
        {
            employeeId = employee, title = "unsent", details = "body", reportDate1 = new DateTime(2026, 12, 7), reportDate2 = new DateTime(2026, 12, 11), tdate = DateTime.Now
        });
        Assert.Equal(1, new dalReportNotSubmit().recordCount(employee));
        Assert.Equal("unsent", new dalReportNotSubmit().selectRecord(employee).title);

        new dalReportNotSubmit().deleteRecord(employee);
        Assert.Equal(0, new dalReportNotSubmit().recordCount(employee));
    }

    [Fact]
    public void BackupsOfAReport()
    {
        int details = Ids.Next(), other = Ids.Next();
        new dalReportBak().insertRecord(new reportBak { writer = 1, reader = 2, detailsId = details });
        new dalReportBak().insertRecord(new reportBak { writer = 1, reader = 3, detailsId = details });
        new dalReportBak().insertRecord(new reportBak { writer = 1, reader = 2, detailsId = other });

        // Every backup with this detailsId goes, whatever its reader. The row for other is kept.
        new dalReportBak().deleteRecord(details);
        using (var db = new dbLinqDataContext())
        {
            // Counts are read straight from the data context because the backup class is only used
            // here to insert and delete.
            Assert.Equal(0, db.reportBak.Count(b => b.detailsId == details));
            Assert.Equal(1, db.reportBak.Count(b => b.detailsId == other));
        }
    }

    [Fact]
    public void Replies()
    {
        int a = Ids.Next(), b = Ids.Next(), r1 = Ids.Next(), r2 = Ids.Next();
        var dal = new dalReply();
        dal.insertRecord(new reply { employeeId = a, reportDetailsId = r1, replyContent = "ok" });
        dal.insertRecord(new reply { employeeId = a, reportDetailsId = r2, replyContent = "fine" });
        dal.insertRecord(new reply { employeeId = b, reportDetailsId = r1, replyContent = "agreed" });

        Assert.Equal("ok", new dalReply().selectRecord(a, r1).replyContent);
        // A lookup needs both the employee and the report to match, so b with r2 finds nothing.
        Assert.Null(new dalReply().selectRecord(b, r2));
        Assert.Equal(2, new dalReply().selectRecord(a).Count);

        new dalReply().deleteRecord(a, r2);
        Assert.Single(new dalReply().selectRecord(a));
        // Deletes replies to r1 from all employees, which empties b's list.
        new dalReply().deleteRecordByDetailsId(r1);
        Assert.Empty(new dalReply().selectRecord(b));
        dal = new dalReply();
        dal.insertRecord(new reply { employeeId = b, reportDetailsId = r2 });
        // Deletes every reply b has made, whatever the report.
        new dalReply().deleteRecord(b);
        Assert.Empty(new dalReply().selectRecord(b));
    }

    [Fact]
    public void OwnReply()
    {
        int employee = Ids.Next();
        Assert.Null(new dalMyReply().selectRecord(employee));
        new dalMyReply().insertRecord(new myReply { employeeId = employee, myReplys = "first" });

        var dal = new dalMyReply();
        // Delete then insert on one instance replaces the saved text, as the read below shows.
        dal.deleteRecord(employee);
        dal.insertRecord(new myReply { employeeId = employee, myReplys = "second" });
        Assert.Equal("second", new dalMyReply().selectRecord(employee).myReplys);
    }
}
