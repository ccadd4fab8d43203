/*
 * Reads and writes reportRelation rows that pair an employeeId with a leaderId, using a data
 * context owned by each instance. Rows can be looked up by either side of the pair. hasRecord
 * counts the matching pairs, so 0 means no link exists. insertRecord does not consult hasRecord,
 * and each write submits at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dataLinq;

namespace dataAcess
{
    public class dalReportrelation
    {
        dbLinqDataContext objDataContext = new dbLinqDataContext();

        public List<reportRelation> selectRecordByEmployeeid(int employeeId)
        {
            return objDataContext.reportRelation.Where(p => p.employeeId == employeeId).ToList();
        }

        public List<reportRelation> selectRecordByLeaderId(int leaderId)
        {
            return objDataContext.reportRelation.Where(p => p.leaderId == leaderId).ToList();
        }

        public int hasRecord(int employeeId, int leaderId)
        {
            // This returns a count rather than a bool; a value above 1 means the same pair is
            // stored more than once.
            return objDataContext.reportRelation.Where(p => p.employeeId == employeeId
                && p.leaderId == leaderId).Count();
        }

        public void deleteRecordAllByEmployeeid(int employeeId)
        {
            // If the employee has no links, an empty set is queued and the submit changes nothing.
            objDataContext.reportRelation.DeleteAllOnSubmit(objDataContext.reportRelation
                .Where(p=>p.employeeId==employeeId));
            objDataContext.SubmitChanges();
        }

        public void insertRecord(reportRelation localTable)
        {
            objDataContext.reportRelation.InsertOnSubmit(localTable);
            objDataContext.SubmitChanges();
        }
    }
}
