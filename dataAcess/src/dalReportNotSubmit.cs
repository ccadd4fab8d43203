/*
 * Tracks reportNotSubmit rows per employee: insert, delete all of an employee's rows, count them,
 * and fetch the single one. Each write is submitted in the same call through the context an
 * instance keeps, and the count runs as one query on the database.
 */
using System;
using System.Linq;
using dataLinq;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping; 

namespace dataAcess
{
    public class dalReportNotSubmit
    {
        dbLinqDataContext objDatacontext = new dbLinqDataContext();

        public void insertRecord(reportNotSubmit localTable)
        {
            objDatacontext.reportNotSubmit.InsertOnSubmit(localTable);
            objDatacontext.SubmitChanges();
        }

        public void deleteRecord(int employeeId)
        {
            // Clears every row for the employee at once, so recordCount then returns 0 for that
            // employee until the next insert.
            objDatacontext.reportNotSubmit.DeleteAllOnSubmit((from p in objDatacontext.reportNotSubmit
                                                              where p.employeeId == employeeId
                                                              select p));
            objDatacontext.SubmitChanges();
        }

        public int recordCount(int employeeId)
        {
            // Zero rather than an error when the employee has none; more than one row makes
            // selectRecord return null.
            return (from p in objDatacontext.reportNotSubmit
                                                        where p.employeeId == employeeId
                                                        select p).Count();
        }

        /// <summary>
        /// Returns null when there is no row and also when there is more than one, because the
        /// failure from Single is swallowed; a database failure goes to the caller.
        /// </summary>
        public reportNotSubmit selectRecord(int employeeId)
        {
            try
            {
                return (from p in objDatacontext.reportNotSubmit
                        where p.employeeId == employeeId
                        select p).Single();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            
        }
    }
}
