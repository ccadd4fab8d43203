/*
 * Drives dalDepartment and dalEmployee in sequence with no state shared between the calls except
 * the rows they write. The key returned by the department insert ties both employees to that
 * department. A sign-in counts as successful only when exactly one row matches both the name and
 * the password.
 */
using System;
using dataAcess;
using dataLinq;

/// <summary>
/// Calls the data layer the way the pages do: adds a department and two employees, signs one in,
/// changes that one's password and lists the department's employees.
/// </summary>
class Program
{
    static void Main()
    {
        // The time of day is appended to each name so that runs in different seconds use different
        // names. Rows left by an earlier run then cannot add extra matches to the exactly-one-row
        // sign-in checks.
        string stamp = DateTime.Now.ToString("HHmmss");
        var department = new department { cName = "Sales", companyId = 1, parentId = 0, xv = 0 };
        // insertRecord returns the new key as text, and it is parsed here because the employee
        // rows need it as an int. int.Parse throws if the text is not a number.
        int departmentId = int.Parse(new dalDepartment().insertRecord(department));
        Console.WriteLine("department " + departmentId + " added");

        var employees = new dalEmployee();
        foreach (string name in new[] { "li" + stamp, "wang" + stamp })
        {
            string id = employees.InsertRecord(new employee { cName = name, eName = name, pwd = "start", isActive = 1, departmentId = departmentId, companyId = 1 });
            Console.WriteLine("employee " + id + " (" + name + ") added");
        }

        var signedIn = new dalEmployee().selectRecordByEnameAndPwdListable("li" + stamp, "start");
        Console.WriteLine("li" + stamp + " signs in with 'start': " + (signedIn.Count == 1 ? "yes" : "no"));
        Console.WriteLine("password changed: " + new dalEmployee().updateRecord(signedIn[0].employeeId, "changed"));
        Console.WriteLine("li" + stamp + " signs in with 'changed': " + (new dalEmployee().selectRecordByEnameAndPwdListable("li" + stamp, "changed").Count == 1 ? "yes" : "no"));

        Console.WriteLine("employees of department " + departmentId + ":");
        foreach (var e in new dalEmployee().selectRecordByDepartmentidListable(departmentId))
            Console.WriteLine("  " + e.employeeId + " " + e.eName + " pwd=" + e.pwd + " active=" + e.isActive);
    }
}
