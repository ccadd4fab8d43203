/*
 * Inserts reportBak rows and deletes every row sharing a detailsId, each change submitted at once
 * through the context an instance keeps.
 */
using System.Linq;
using dataLinq;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping; 

namespace dataAcess
{
    public class dalReportBak
    {
        dbLinqDataContext objDataContext = new dbLinqDataContext();

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="localTable"></param>
        public void insertRecord(reportBak localTable)
        {
            objDataContext.reportBak.InsertOnSubmit(localTable);
            objDataContext.SubmitChanges();
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="detailsId"></param>
        public void deleteRecord(int detailsId)
        {
            // A detailsId with no rows queues nothing, and SubmitChanges then finishes without
            // writing anything.
            objDataContext.reportBak.DeleteAllOnSubmit((from p in objDataContext.reportBak
                                                        where p.detailsId == detailsId
                                                        select p));
            objDataContext.SubmitChanges();
        }

    }
}
