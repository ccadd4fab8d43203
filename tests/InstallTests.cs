/*
 * Runs the installer through WorkLogFixture.Install on site folders from WorkLogFixture.NewSite;
 * as the first failure case shows, NewSite(false) gives a folder with no web.config. The tests
 * check what the installer writes into web.config, that every table can be queried afterwards, the
 * messages of its failures, and that installing again keeps existing rows.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Xml;
using dataLinq;
using Xunit;

[Collection("work_log")]
public class InstallTests
{
    [Fact]
    public void InstallWritesWebConfigAndEveryTableCanBeRead()
    {
        string site = WorkLogFixture.NewSite(true);
        string docs = Path.Combine(site, "docs");
        WorkLogFixture.Install(WorkLogFixture.Server, site, docs);

        var doc = new XmlDocument();
        doc.Load(Path.Combine(site, "web.config"));
        Assert.Equal("Data Source=127.0.0.1;Initial Catalog=work_log;User ID=sa;Password=secret",
            doc.SelectSingleNode("/configuration/connectionStrings/add[@name='constr']/@connectionString").Value);
        Assert.Equal(docs, doc.SelectSingleNode("/configuration/appSettings/add[@key='DocPath']/@value").Value);
        Assert.True(Directory.Exists(docs));

        using (var db = new dbLinqDataContext())
        {
            var tables = typeof(dbLinqDataContext).GetProperties().Where(p => p.PropertyType.IsGenericType).ToList();
            // The context's generic properties are counted as its tables. Fetching a row from each
            // then runs one query per table, so a table missing from the installed schema fails
            // the test.
            Assert.Equal(22, tables.Count);
            foreach (var table in tables)
            {
                ((IQueryable)table.GetValue(db, null)).GetEnumerator().MoveNext();
            }
        }
    }

    [Fact]
    public void InstallFailures()
    {
        string docs = Path.Combine(Path.GetTempPath(), "worklog-docs");
        var missing = Assert.Throws<InstallException>(() => WorkLogFixture.Install(WorkLogFixture.Server, WorkLogFixture.NewSite(false), docs));
        Assert.StartsWith("找不到网站配置文件:", missing.Message);

        string site = WorkLogFixture.NewSite(false);
        // A config whose only connection string has another name gives the message about errors in
        // web.config.
        File.WriteAllText(Path.Combine(site, "web.config"), "<configuration><connectionStrings><add name=\"other\" connectionString=\"\" /></connectionStrings></configuration>");
        var bad = Assert.Throws<InstallException>(() => WorkLogFixture.Install(WorkLogFixture.Server, site, docs));
        Assert.Equal("配置文件web.config有错误。", bad.Message);

        // Port 1 of the local host makes database creation fail. Assert.Throws needs a plain
        // Exception here, not an InstallException.
        var down = Assert.Throws<Exception>(() => WorkLogFixture.Install("127.0.0.1,1", WorkLogFixture.NewSite(true), docs));
        Assert.StartsWith("数据库创建失败！", down.Message);
    }

    [Fact]
    public void InstallingAgainKeepsTheRows()
    {
        using (var db = new dbLinqDataContext())
        {
            db.keywords.InsertOnSubmit(new keywords { keyWords1 = "kept" });
            db.SubmitChanges();
        }
        WorkLogFixture.Install(WorkLogFixture.Server, WorkLogFixture.NewSite(true), Path.Combine(Path.GetTempPath(), "worklog-docs"));
        using (var db = new dbLinqDataContext())
        {
            Assert.Contains(db.keywords, k => k.keyWords1 == "kept");
        }
    }
}
