/*
 * Reads and writes companyMaster rows through one LINQ to SQL context per instance. Inserts and
 * deletes are queued on that context and reach the database through SubmitChanges in the same
 * call, and the count runs as one query.
 */
using System;
using System.Linq;
using dataLinq;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace dataAcess
{
    public class dalCompanyMaster
    {
        /// <summary>
        /// Created with the instance and shared by every method, so rows it has loaded stay tracked
        /// between calls.
        /// </summary>
        private dbLinqDataContext objDataContext = new dbLinqDataContext();

        public void insertRecord(companyMaster localTable)
        {
            try
            {
                objDataContext.companyMaster.InsertOnSubmit(localTable);
                objDataContext.SubmitChanges();
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception whose message is the original's
                // full text, stack trace included.
                throw new Exception(e.ToString());
            }
        }
        public void deleteRecordByCompany(int companyId)
        {
            objDataContext.companyMaster.DeleteAllOnSubmit(from p in objDataContext.companyMaster
                                                           where p.companyId == companyId
                                                           select p);
            objDataContext.SubmitChanges();
        }

        public int selectRecordCount(int companyId, int employeeId)
        {
            var result = from p in objDataContext.companyMaster
                         where p.companyId == companyId
                         && p.employeeId == employeeId
                         select p;
            return result.Count();
        }
        
    }
}
