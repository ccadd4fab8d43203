/*
 * Reads, counts, adds and deletes templet rows through a LINQ to SQL context held per instance,
 * with most queries scoped to one companyId. Single-row lookups return null when zero or several
 * rows match. Lists by company are ordered by xv, and the paged list takes fixed pages of 15 that
 * a caller can turn into a page count with selectRecordCount. Writes are submitted at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace dataAcess
{
    public class dalTemplet
    {
        private dataLinq.dbLinqDataContext objDataContext = new dataLinq.dbLinqDataContext();
        /// <summary>
        /// 查询记录
        /// </summary>
        /// <param name="templetId"></param>
        /// <param name="companyId"></param>
        public dataLinq.templet selectRecord(int templetId,int companyId)
        {
            try
            {
                return objDataContext.templet.Where(p => p.templetId == templetId && p.companyId == companyId).Single();
            }
            catch { return null; }

        }
        public dataLinq.templet selectRecord(string code)
        {

           try
            {
                // This looks up by code alone, across all companies; a code shared by two rows
                // makes Single throw, which returns null.
                return objDataContext.templet.Where(p => p.code==code).Single();

            }
            catch { return null; }
        }

      public List<dataLinq.templet> selectRecordByCompany(int companyId)
      {
          return objDataContext.templet.Where(p => p.companyId == companyId).OrderBy(p=>p.xv).ToList();
      }
      public List<dataLinq.templet> selectRecordByCompany(int companyId,int pag)
      {
          // pag is zero-based: pag 1 skips 15 rows and returns rows 16 to 30 in xv order.
          return objDataContext.templet.Where(p => p.companyId == companyId).OrderBy(p => p.xv).Skip(15 * (pag)).Take(15).ToList();
      }
        public void deleteRecord(int templetId, int companyId)
        {

            // Both keys must match, so a templetId that belongs to another company deletes
            // nothing.
            objDataContext.templet.DeleteAllOnSubmit(objDataContext.templet.Where(p => p.templetId == templetId
                   && p.companyId==companyId));
            objDataContext.SubmitChanges();
           
        }
        public int selectRecordCount(int companyId)
        {
          return objDataContext.templet.Where(p => p.companyId == companyId).Count();

        }
        public void insertRecord(dataLinq.templet tmp)
        {
            objDataContext.templet.InsertOnSubmit(tmp);
            objDataContext.SubmitChanges();
        }
    }
}
