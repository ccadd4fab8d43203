using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;

/// <summary>
/// Does InstallUtil's part for installDb: the command line (server=... user=... pwd=...
/// dbname=document folder, targetdir=site folder) becomes the installer's context, then Install runs.
/// </summary>
class Program
{
    static int Main(string[] args)
    {
        var installer = new dbInstall.installDb();
        installer.Context = new InstallContext();
        foreach (var arg in args)
        {
            int eq = arg.IndexOf('=');
            if (eq > 0) installer.Context.Parameters[arg.Substring(0, eq)] = arg.Substring(eq + 1);
        }
        try
        {
            installer.Install(new Hashtable());
            Console.WriteLine("installed: work_log created, web.config written, site opened");
        }
        catch (Win32Exception e)
        {
            Console.WriteLine("installed: work_log created, web.config written; opening the site failed: " + e.Message);
        }
        catch (Exception e)
        {
            Console.WriteLine("install failed: " + e.Message);
            return 1;
        }
        return 0;
    }
}
