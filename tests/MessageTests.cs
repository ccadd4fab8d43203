/*
 * Tests the message, announcement, template, to-do list, keyword and customer-log data access
 * classes against the shared work_log database, with fresh ids from Ids.Next(). The inbox comes
 * back as an HTML table string, so its order and paging are checked by the positions of the 'i_'
 * id markers. Only a message's reader can read, tag, mark or delete it.
 */
using System;
using System.Linq;
using System.Net;
using dataAcess;
using dataLinq;
using Xunit;

[Collection("work_log")]
public class MessageTests
{
    /// <summary>
    /// tdate is a fixed base time plus minutes, so a larger minutes value is a newer message. The
    /// '&amp;' in senderName checks HTML encoding.
    /// </summary>
    static mess Message(int reader, string tag, string title, int minutes, int reportId = 0) => new mess
    {
        reader = reader, senderName = "Li & Co", title = title, tag = tag, isNew = 1, reportId = reportId,
        tdate = new DateTime(2026, 12, 14, 8, 0, 0).AddMinutes(minutes), hasReply = 0, hasFile = 0
    };

    static int Add(mess m)
    {
        new dalMess().insertRecord(m);
        // messId is read off the object after insertRecord, so the insert fills in the generated
        // id.
        return m.messId;
    }

    [Fact]
    public void InboxPagesNewestFirstByTagEncodedAndChopped()
    {
        int reader = Ids.Next();
        int oldest = Add(Message(reader, "work", "<b>Plan</b>", 1));
        int middle = Add(Message(reader, "home", "ab中文字", 2));
        int newest = Add(Message(reader, "work", "Review", 3));
        Add(Message(reader + 1, "work", "someone else's", 4));

        // With two rows per page, page 0 holds newest and middle, "-1" lets both tags through, and
        // a chop length of 3 shortens the middle title.
        string first = new dalMess().selectRecord(reader, 0, 2, "-1", 3);
        Assert.StartsWith("<table", first);
        Assert.True(first.IndexOf("'i_" + newest + "'") < first.IndexOf("'i_" + middle + "'"));
        Assert.DoesNotContain("'i_" + oldest + "'", first);
        Assert.Contains("Li &amp; Co", first);
        // The expected cell is the chopped title after HTML encoding, so the title is chopped
        // before it is encoded.
        Assert.Contains(">" + WebUtility.HtmlEncode("ab中文...") + "</td>", first);
        Assert.DoesNotContain("someone", first);

        string second = new dalMess().selectRecord(reader, 1, 2, "-1", 10);
        // At chop length 10, the 11-character title "<b>Plan</b>" weighs 5.5 under the weights in
        // Chop, so it stays whole.
        Assert.Contains("&lt;b&gt;Plan&lt;/b&gt;", second);
        Assert.DoesNotContain("'i_" + newest + "'", second);

        string work = new dalMess().selectRecord(reader, 0, 10, "work", 10);
        Assert.True(work.IndexOf("'i_" + newest + "'") < work.IndexOf("'i_" + oldest + "'"));
        Assert.DoesNotContain("'i_" + middle + "'", work);
    }

    [Fact]
    public void OnlyTheReaderGetsTagsMarksAndDeletes()
    {
        int reader = Ids.Next(), other = Ids.Next();
        int id = Add(Message(reader, "work", "Plan", 1));

        Assert.Null(new dalMess().selectRecordSingeById(other, id));
        // With another reader's id, the read gives null and both updates throw. The delete does
        // nothing, as the reader's unchanged row shows.
        Assert.Throws<InvalidOperationException>(() => new dalMess().updateRecord(other, id, "stolen"));
        Assert.Throws<InvalidOperationException>(() => new dalMess().updateRecord(other, id, 0));
        new dalMess().deleteRecord(other, id);
        var untouched = new dalMess().selectRecordSingeById(reader, id);
        Assert.Equal("work", untouched.tag);
        Assert.Equal(1, untouched.isNew);

        new dalMess().updateRecord(reader, id, "done");
        new dalMess().updateRecord(reader, id, 0);
        var changed = new dalMess().selectRecordSingeById(reader, id);
        Assert.Equal("done", changed.tag);
        Assert.Equal(0, changed.isNew);

        new dalMess().deleteRecord(reader, id);
        Assert.Null(new dalMess().selectRecordSingeById(reader, id));
    }

    [Fact]
    public void MessagesAboutOneReportNewestFirst()
    {
        int reader = Ids.Next(), report = Ids.Next();
        int older = Add(Message(reader, "work", "a", 1, report));
        int newer = Add(Message(reader, "work", "b", 2, report));
        Add(Message(reader, "work", "c", 3, report + 1));
        Add(Message(reader + 1, "work", "d", 4, report));

        // Only this reader's messages about this report come back, newest first; the other report
        // and the other reader are left out.
        Assert.Equal(new[] { newer, older }, new dalMess().selectRelationRecord(reader, report).Select(m => m.messId));
    }

    [Fact]
    public void AFailedInsertReachesTheCaller()
    {
        int reader = Ids.Next();
        // A 51-character title makes the insert throw, and the reader has no stored message
        // afterwards (reportId defaults to 0 in Message).
        Assert.ThrowsAny<Exception>(() => Add(Message(reader, "work", new string('x', 51), 1)));
        Assert.Empty(new dalMess().selectRelationRecord(reader, 0));
    }

    [Fact]
    public void Chop()
    {
        var dal = new dalMess();
        Assert.Null(dal.chop(null, 3, "..."));
        Assert.Equal("", dal.chop("", 3, "..."));
        Assert.Equal("abcd", dal.chop("abcd", 2, "..."));
        // The expectations fit a weight of one for each character from U+00FF up and one half for
        // each below it. "abcd" weighs 2 and stays whole at 2, and "ab中文" reaches 3. Three ÿ weigh
        // 3, so two are kept; five þ weigh 2.5, so four are kept.
        Assert.Equal("ab中文...", dal.chop("ab中文字", 3, "..."));
        Assert.Equal("ÿÿ...", dal.chop("ÿÿÿ", 2, "..."));
        Assert.Equal("þþþþ...", dal.chop("þþþþþ", 2, "..."));
    }
}

[Collection("work_log")]
public class AnnouncementTests
{
    static ann Announcement(int report, int company, string readers, int fromDays, int toDays) => new ann
    {
        reportdetailsId = report, companyId = company, readers = readers, startDate = DateTime.Today.AddDays(fromDays), endDate = DateTime.Today.AddDays(toDays)
    };

    [Fact]
    public void AddDropsEndedAnnouncementsAndDepartmentsReadTodays()
    {
        int company = Ids.Next(), ended = Ids.Next(), yesterday = Ids.Next(), current = Ids.Next(), future = Ids.Next(), otherCompany = Ids.Next();
        // Ended ended two days ago and yesterday one day ago. Afterwards the company keeps
        // yesterday, current and future but not ended, while the other company's ended row stays.
        // So the clean-up on insert covers only the inserting company and ends before yesterday.
        new dalAnn().insertRecord(Announcement(ended, company, ",8,", -5, -2));
        new dalAnn().insertRecord(Announcement(otherCompany, company + 1, ",8,", -5, -2));
        new dalAnn().insertRecord(Announcement(yesterday, company, ",8,", -5, -1));
        new dalAnn().insertRecord(Announcement(future, company, ",8,", 1, 3));
        new dalAnn().insertRecord(Announcement(current, company, ",7,18,", -1, 1));

        using (var db = new dbLinqDataContext())
        {
            Assert.Equal(new[] { yesterday, current, future }.OrderBy(x => x), db.ann.Where(a => a.companyId == company).Select(a => a.reportdetailsId).OrderBy(x => x));
            Assert.True(db.ann.Any(a => a.reportdetailsId == otherCompany));
        }
        Assert.Equal(new[] { current }, new dalAnn().selectRecord(DateTime.Today, "18").Select(a => a.reportdetailsId));
        // "18" finds ",7,18,", but "8" finds no row of this company today, though "8" is inside
        // "18", so readers match by whole comma-delimited items.
        Assert.DoesNotContain(new dalAnn().selectRecord(DateTime.Today, "8"), a => a.companyId == company);

        new dalAnn().deleteRecord(current);
        Assert.Empty(new dalAnn().selectRecord(DateTime.Today, "18"));
    }
}

[Collection("work_log")]
public class TempletTodolistKeywordAndLogTests
{
    [Fact]
    public void TemplatesOfACompany()
    {
        int company = Ids.Next();
        var dal = new dalTemplet();
        // Templates go in with xv 16 down to 0. Lists come back in ascending xv, and a page holds
        // 15, so page 1 has 15 and 16.
        for (int xv = 16; xv >= 0; xv--) dal.insertRecord(new templet { companyId = company, code = "c" + company + "-" + xv, xv = xv });
        int id = new dalTemplet().selectRecord("c" + company + "-3").templetId;

        Assert.Equal(3, new dalTemplet().selectRecord(id, company).xv);
        Assert.Null(new dalTemplet().selectRecord(id, company + 1));
        Assert.Equal(17, new dalTemplet().selectRecordCount(company));
        Assert.Equal(Enumerable.Range(0, 17), new dalTemplet().selectRecordByCompany(company).Select(t => t.xv));
        Assert.Equal(Enumerable.Range(0, 15), new dalTemplet().selectRecordByCompany(company, 0).Select(t => t.xv));
        Assert.Equal(new[] { 15, 16 }, new dalTemplet().selectRecordByCompany(company, 1).Select(t => t.xv));

        new dalTemplet().deleteRecord(id, company + 1);
        Assert.NotNull(new dalTemplet().selectRecord(id, company));
        new dalTemplet().deleteRecord(id, company);
        Assert.Null(new dalTemplet().selectRecord(id, company));
    }

    [Fact]
    public void ToDoLists()
    {
        int employee = Ids.Next(), fresh = Ids.Next();
        Assert.Null(new dalTodolist().selectRecord(employee));
        new dalTodolist().insertRecord(new todolist { employeeId = employee, details = "call Li" });
        // updateRecord works with a new object keyed by employeeId and with the object this DAL
        // instance loaded. For an employee with no list yet (fresh), it creates one.
        new dalTodolist().updateRecord(new todolist { employeeId = employee, details = "call Li; write report" });
        Assert.Equal("call Li; write report", new dalTodolist().selectRecord(employee).details);
        var dal = new dalTodolist();
        var tracked = dal.selectRecord(employee);
        tracked.details = "write report";
        dal.updateRecord(tracked);
        Assert.Equal("write report", new dalTodolist().selectRecord(employee).details);

        new dalTodolist().updateRecord(new todolist { employeeId = fresh, details = "first item" });
        Assert.Equal("first item", new dalTodolist().selectRecord(fresh).details);

        new dalTodolist().deleteRecord(employee);
        Assert.Null(new dalTodolist().selectRecord(employee));
    }

    [Fact]
    public void KeywordsAndCustomerLogs()
    {
        string word = "kw" + Ids.Next();
        using (var db = new dbLinqDataContext())
        {
            db.keywords.InsertOnSubmit(new keywords { keyWords1 = word });
            db.SubmitChanges();
        }
        Assert.Contains(new dalKeywords().selectRecord(), k => k.keyWords1 == word);

        string name = "customer" + Ids.Next();
        new dalCustomerLogs().insertRecord(new customerLogs { cName = name, uCount = 3, p = "web", tdate = DateTime.Now });
        using (var db = new dbLinqDataContext())
        {
            var log = db.customerLogs.Single(c => c.cName == name);
            Assert.Equal(3, log.uCount);
            // p reads back padded with spaces to ten characters, as a fixed-length character
            // column returns it.
            Assert.Equal("web       ", log.p);
        }
    }
}
