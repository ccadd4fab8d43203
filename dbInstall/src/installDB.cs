/*
 * Runs as an installer step that creates a SQL Server database, runs an embedded schema script in
 * it, and points the site's web.config at that database. Install copies server, user, pwd and
 * dbname from the installer context into fields that ExecuteSql and WriteWebConfig read later, so
 * those assignments must come first. AddDBTable creates the database through master, then loads
 * the script with GetSql and runs it against the new database. WriteWebConfig then rewrites the
 * connection string and the document path and saves the file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Data.SqlClient;
using System.Configuration.Install;
namespace dbInstall
{
	[System.ComponentModel.RunInstaller(true)]
	public class installDb: Installer
	{
		private string server="";
		private string user="";
		private string pwd="";
		private string dbname="";
        private string upPath="";
		public override void Install(System.Collections.IDictionary stateSaver)
		{
			dbname="work_log";
			server=Context.Parameters["server"];
			user=Context.Parameters["user"];
			pwd=Context.Parameters["pwd"];
			// The dbname parameter supplies the document folder path, not the database name, which
			// is fixed above.
			upPath=Context.Parameters["dbname"];
			try
			{
				AddDBTable(dbname);
			}
			catch
			{
				// Any failure while creating the database is replaced by this one message, so the
				// underlying exception detail is not passed on.
				throw (new Exception("数据库创建失败！请检查数据管理员用户名和密码是否正确，再尝试安装！"));	
			}
			WriteWebConfig();
			System.Diagnostics.Process.Start("http://localhost/9worklog");
		}

		private string GetSql(string strName)
		{
			try
			{
				Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
				// Manifest resource names are prefixed with the assembly name, so for an assembly
				// named X, "sql2.txt" is looked up as "X.sql2.txt".
				using (System.IO.Stream file = thisExe.GetManifestResourceStream(thisExe.GetName().Name+"."+strName))
				using (System.IO.StreamReader sqlText = new System.IO.StreamReader(file))
				{
					return sqlText.ReadToEnd();
				}
			}
			catch
			{
				// A missing resource or a read error gives null instead of an exception.
				return null;
			}
		}

		private void ExecuteSql( string DatabaseName, string Sql, params SqlParameter[] parameters)
		{
			string connectionString = String.Format("server={0};user id={1};password={2};database={3}",
				server, user, pwd, DatabaseName);
			// The connection is disposed however the command ends.
			using (SqlConnection myConnection = new SqlConnection(connectionString))
			{
				SqlCommand cmd=new SqlCommand(Sql,myConnection);
				if(parameters!=null)
				{
					cmd.Parameters.AddRange(parameters);
				}
				cmd.Connection.Open();
				cmd.Connection.ChangeDatabase(DatabaseName);
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}
		}

		protected void AddDBTable(string strDBName)
		{
			// CREATE DATABASE cannot take a parameter, so the name is bracket-quoted with each ]
			// doubled; for example, a]b becomes [a]]b]. The existence check uses the real
			// parameter.
			ExecuteSql("master", 
				" if not exists(select 1 from master..sysdatabases where name=@name) CREATE DATABASE ["+(strDBName ?? "").Replace("]","]]")+"]",
				new SqlParameter("@name", strDBName ?? ""));
			try
			{
				ExecuteSql(strDBName, GetSql("sql2.txt"));
			}
			catch
			{
			}
		}

		protected void addCompany(string strDBName, string companyCname, string companyEname,
			string userCname, string userEname, string userPwd, string department)
		{
			ExecuteSql(strDBName, "insert into company(cName,eName,maxUser,expiredDate,xmlFlag) values(@companyCname,@companyEname,10,'2050-12-1',0)",
				new SqlParameter("@companyCname", companyCname ?? ""),
				new SqlParameter("@companyEname", companyEname ?? ""));
			ExecuteSql(strDBName, "insert into department(cName,parentId,companyId,xv) values(@department,0,1,0)",
				new SqlParameter("@department", department ?? ""));
			ExecuteSql(strDBName, "insert into employee(cName,eName,pwd,isActive,departmentId,companyId,xv,changePwd) values(@userCname,@userEname,@userPwd,1,1,1,0,1)",
				new SqlParameter("@userCname", userCname ?? ""),
				new SqlParameter("@userEname", userEname ?? ""),
				new SqlParameter("@userPwd", userPwd ?? ""));
		}
		private bool WriteWebConfig()
		{
			FileInfo fInfo=new FileInfo(Context.Parameters["targetdir"] + "/web.config");
			if (!fInfo.Exists)
			{
				throw new InstallException("找不到网站配置文件:"+Context.Parameters["targetdir"] + "/web.config");
			}

			XmlDocument doc = new XmlDocument();
			doc.Load(fInfo.FullName);
			bool done=false;
			foreach (XmlNode node in doc["configuration"]["connectionStrings"])
			{
				if(node.Name=="add")
				{
					// Only add entries named constr are rewritten, and the new string uses the
					// fixed database name set in Install.
					if(node.Attributes.GetNamedItem("name").Value=="constr")
					{
						node.Attributes.GetNamedItem("connectionString").Value="Data Source=" + server +
							";Initial Catalog=" + dbname + 
							";User ID=" + user +
							";Password=" + pwd;
						done=true;
					}
				}
			}
			if(!done)
			{
				throw new InstallException("配置文件web.config有错误。");
			}
			done=false;
			foreach (XmlNode node in doc["configuration"]["appSettings"])
			{
				if(node.Name=="add")
				{
					if(node.Attributes.GetNamedItem("key").Value=="DocPath")
					{
						node.Attributes.GetNamedItem("value").Value=upPath;
						// The document folder is created if it does not exist yet, so the site can
						// write to it.
						DirectoryInfo dir=new DirectoryInfo(upPath);
						if(!dir.Exists)
						{
							dir.Create();
						}
						done=true;
					}
				}
			}
			doc.Save(fInfo.FullName);
			// Returns true only when a DocPath entry was found, but the file is saved either way.
			return done;
		}

	}				
}
