/*
 * Inserts, reads and deletes reply rows, keyed by employee and report detail, through one LINQ to
 * SQL context per instance. Each write commits at once with SubmitChanges, and the delete methods
 * remove every matching row, committing nothing when none match.
 */
namespace dataAcess
{
    using dataLinq;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class dalReply
    {
        private dbLinqDataContext objDataContext = new dbLinqDataContext();

        public void insertRecord(reply localTable)
        {
            this.objDataContext.reply.InsertOnSubmit(localTable);
            this.objDataContext.SubmitChanges();
        }

        public void deleteRecord(int employeeId, int reportDetailsId)
        {
            // Every reply for this employee and report detail is removed, not only the first,
            // since the whole query result is passed to DeleteAllOnSubmit.
            this.objDataContext.reply.DeleteAllOnSubmit<reply>(from p in this.objDataContext.reply
                where (p.employeeId == employeeId) && (p.reportDetailsId == reportDetailsId)
                select p);
            this.objDataContext.SubmitChanges();
        }

        public reply selectRecord(int employeeId, int reportDetailsId)
        {
            reply localTable;
            try
            {
                // Single throws on zero or several matches, and the bare catch turns either case,
                // or any other query error, into null.
                localTable = (from p in this.objDataContext.reply
                    where (p.employeeId == employeeId) && (p.reportDetailsId == reportDetailsId)
                    select p).Single<reply>();
            }
            catch
            {
                localTable = null;
            }
            return localTable;
        }

        public List<reply> selectRecord(int employeeId)
        {
            return (from p in this.objDataContext.reply
                where p.employeeId == employeeId
                select p).ToList<reply>();
        }

        public void deleteRecord(int employeeId)
        {
            this.objDataContext.reply.DeleteAllOnSubmit<reply>(from p in this.objDataContext.reply
                where p.employeeId == employeeId
                select p);
            this.objDataContext.SubmitChanges();
        }

        /// <summary>
        /// Clears the replies of one report detail across all employees.
        /// </summary>
        public void deleteRecordByDetailsId(int detailsId)
        {
            this.objDataContext.reply.DeleteAllOnSubmit<reply>(from p in this.objDataContext.reply
                where p.reportDetailsId == detailsId
                select p);
            this.objDataContext.SubmitChanges();
        }
    }
}
