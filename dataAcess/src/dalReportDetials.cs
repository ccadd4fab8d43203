/*
 * Maintains reportDetails rows: insert returning the new id, a full-field update, delete, lookup,
 * and a reply update that first checks the row's company. The updates load the row into the
 * context an instance keeps, change it and submit, so only changed columns are written.
 */
using System;
using System.Linq;
using dataLinq;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace dataAcess
{
    public class dalReportDetials
    {
        dbLinqDataContext objDataContext = new dbLinqDataContext();
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="localTable"></param>
        public int insertRecord(reportDetails localTable)
        {
            objDataContext.reportDetails.InsertOnSubmit(localTable);
            objDataContext.SubmitChanges();
            // Read after SubmitChanges, so a key the database assigns on insert and maps back to
            // the object is what the caller receives.
            return localTable.reportDetailsId;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="localTable"></param>
        public void updateRecord(reportDetails localTable)
        {
            // Single throws if the id is missing. Only the columns copied below change; hasReply
            // and reply are not touched, so a full update keeps earlier replies.
            reportDetails result = (from p in objDataContext.reportDetails
                                    where p.reportDetailsId == localTable.reportDetailsId
                                    select p).Single();
            result.title = localTable.title;
            result.reportDate1 = localTable.reportDate1;
            result.reportDate2 = localTable.reportDate2;
            result.keywords = localTable.keywords;
            result.details = localTable.details;
            result.hasFiles = localTable.hasFiles;
            result.fileSavName = localTable.fileSavName;
            result.fileTrueName = localTable.fileTrueName;
            result.employeeId = localTable.employeeId;
            result.companyId = localTable.companyId;
            result.docType = localTable.docType;
            result.readers = localTable.readers;
            result.dreaders = localTable.dreaders;
            result.dreadersCname = localTable.dreadersCname;
            result.readersCname = localTable.readersCname;
            result.writerCname = localTable.writerCname;
            result.color = localTable.color;
            objDataContext.SubmitChanges();

        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="detailsId"></param>
        public void deleteRecord(int detailsId)
        {
            objDataContext.reportDetails.DeleteAllOnSubmit((from p in objDataContext.reportDetails
                                                            where p.reportDetailsId == detailsId
                                                            select p));
            objDataContext.SubmitChanges();
        }

        /// <summary>
        /// 更新回复
        /// </summary>
        /// <param name="detailsId"></param>
        /// <param name="reply"></param>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public string updateRecord(int detailsId, string reply, int companyId)
        {
            reportDetails result = (from p in objDataContext.reportDetails
                                    where p.reportDetailsId == detailsId
                                    select p).Single();
            // The row is changed only when the caller's company matches the stored one; otherwise
            // nothing is submitted and a fixed message is returned.
            if (result.companyId == companyId)
            {
                result.hasReply = result.hasReply + 1;
                // New text goes before earlier replies, so the newest reads first, and hasReply
                // grows by one each call.
                result.reply = reply + result.reply;
                objDataContext.SubmitChanges();
                // Employee 7 with title Weekly gives 7$Weekly.
                return result.employeeId + "$"+result.title;
            }
            else
            {
                return "非法访问";
            }

        }

        public reportDetails selectRecord(int id)
        {
            try
            {
                return (from p in objDataContext.reportDetails
                        where p.reportDetailsId == id
                        select p).Single();
            }
            catch
            {
                // Any failure returns null, whether the id is missing, matches twice or the query
                // itself fails.
                return null;
            }
        }

    }
}
