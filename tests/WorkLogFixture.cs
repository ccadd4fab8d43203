using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Data.SqlClient;
using System.IO;
using Xunit;

/// <summary>
/// Builds an empty work_log on the SQL Server stand-in through the installer, once for every
/// test class of the "work_log" collection.
/// </summary>
public class WorkLogFixture
{
    public const string Server = "127.0.0.1";

    public WorkLogFixture()
    {
        using (var c = new SqlConnection("Data Source=" + Server + ";Initial Catalog=master;User ID=sa;Password=secret"))
        {
            c.Open();
            new SqlCommand("if exists(select 1 from master..sysdatabases where name='work_log') DROP DATABASE [work_log]", c).ExecuteNonQuery();
        }
        SqlConnection.ClearAllPools();
        Install(Server, NewSite(true), Path.Combine(Path.GetTempPath(), "worklog-docs"));
    }

    /// <summary>A new site folder, holding a copy of the shipped web.config when asked.</summary>
    public static string NewSite(bool withConfig)
    {
        string dir = Path.Combine(Path.GetTempPath(), "worklog-site-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        if (withConfig) File.Copy("web.config", Path.Combine(dir, "web.config"));
        return dir;
    }

    /// <summary>Calls installDb.Install as InstallUtil does: the context parameters keep their values as given.</summary>
    public static void Install(string server, string targetdir, string docs)
    {
        var installer = new dbInstall.installDb();
        installer.Context = new InstallContext();
        var parameters = installer.Context.Parameters;
        parameters["server"] = server;
        parameters["user"] = "sa";
        parameters["pwd"] = "secret";
        parameters["dbname"] = docs;
        parameters["targetdir"] = targetdir;
        try
        {
            installer.Install(new Hashtable());
        }
        catch (Win32Exception)
        {
            // The last step opens the site's address; this machine has no browser for it.
        }
    }
}

[CollectionDefinition("work_log")]
public class WorkLogCollection : ICollectionFixture<WorkLogFixture>
{
}

/// <summary>Company, department and employee numbers that no other test uses.</summary>
public static class Ids
{
    static int last = 1000;
    public static int Next() => System.Threading.Interlocked.Increment(ref last);
}
