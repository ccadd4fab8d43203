/*
 * Stores and reads rows of the ann table through one LINQ to SQL data context that each instance
 * owns. Inserting a row first deletes that company's rows whose endDate lies before yesterday,
 * then adds the new row. Reads return rows that are current today for a department listed in the
 * row's readers text, and each write method submits its own changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dataLinq;

namespace dataAcess
{
    public class dalAnn
    {
        dbLinqDataContext objDataContext = new dbLinqDataContext();

        public void insertRecord(ann localTable)
        {
            // The cutoff is the start of yesterday and the comparison is strict, so rows ending
            // yesterday or later are kept.
            deleteRecord(DateTime.Today.AddDays(-1), localTable.companyId); 
            objDataContext.ann.InsertOnSubmit(localTable);
            objDataContext.SubmitChanges();
        }

        public void deleteRecord(int reportDetailsId)
        {
            objDataContext.ann.DeleteAllOnSubmit(objDataContext.ann.Where(p => p.reportdetailsId == reportDetailsId));
            objDataContext.SubmitChanges();
        }

        public void deleteRecord(DateTime t, int companyId)
        {
            objDataContext.ann.DeleteAllOnSubmit(objDataContext.ann.Where(p => p.endDate < t && p.companyId == companyId));
            objDataContext.SubmitChanges();
        }

        public List<ann> selectRecord(DateTime today, string departmentId)
        {
            // The department must appear wrapped in commas, so "3" matches ",1,3,5," but not
            // ",13,"; both date bounds include today.
            return objDataContext.ann.Where(p => p.readers.Contains("," + departmentId + ",")
                 && p.startDate <= today && p.endDate >= today).ToList();
        }

    }
}
