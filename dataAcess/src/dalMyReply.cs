/*
 * Inserts myReply rows, deletes all of an employee's rows and fetches an employee's single row,
 * each through the context an instance keeps; writes reach the database in the same call.
 */
using System;
using System.Linq;
using dataLinq;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping; 

namespace dataAcess
{
    public class dalMyReply
    {
        dbLinqDataContext objDatacontext = new dbLinqDataContext();

        public void insertRecord(myReply localTable)
        {
            objDatacontext.myReply.InsertOnSubmit(localTable);
            objDatacontext.SubmitChanges();
        }

        public void deleteRecord(int employeeId)
        {
            objDatacontext.myReply.DeleteAllOnSubmit((from p in objDatacontext.myReply
                                                              where p.employeeId == employeeId
                                                              select p));
            objDatacontext.SubmitChanges();
        }

        public myReply selectRecord(int employeeId)
        {
            try
            {
                return (from p in objDatacontext.myReply
                        where p.employeeId == employeeId
                        select p).Single();
            }
            catch
            {
                // Every failure ends here as null: no row, more than one row for the employee, or
                // a database error.
                return null;
            }
        }
    }
}
