/*
 * Manages two tables: reportTemp, looked up here by employee, and report, whose rows carry a
 * writer, a reader and a yearMon value. Every write is sent by SubmitChanges in the same call
 * through the one context each instance keeps, so objects it has loaded stay tracked across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dataLinq;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace dataAcess
{
    public class dalReport
    {
        dbLinqDataContext objDataContext = new dbLinqDataContext();

        #region temp
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="localTable"></param>
        public void insertRecordTemp(reportTemp localTable)
        {
            objDataContext.reportTemp.InsertOnSubmit(localTable);
            objDataContext.SubmitChanges();
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="localTable"></param>
        public void updateRecordTemp(reportTemp localTable)
        {
            // Attach makes the detached object tracked, and Refresh with KeepCurrentValues loads
            // the stored row as its original values while keeping the object's own, so
            // SubmitChanges writes the columns that differ; Attach throws if this context already
            // tracks an object with the same key.
            objDataContext.reportTemp.Attach(localTable);
            objDataContext.Refresh(RefreshMode.KeepCurrentValues, localTable);
            // ContinueOnConflict attempts every pending change before reporting concurrency
            // conflicts together.
            objDataContext.SubmitChanges(ConflictMode.ContinueOnConflict);
        }

        public void deleteRecordTemp(int employeeId)
        {
            objDataContext.reportTemp.DeleteAllOnSubmit((from p in objDataContext.reportTemp
                                                            where p.employeeId == employeeId 
                                                            select p));
            objDataContext.SubmitChanges();
        }

        public reportTemp selectRecordById(int employeeId)
        {

            // Single throws when the employee has no temp row or more than one, unlike the
            // null-returning lookups in the other classes.
            return  (from p in objDataContext.reportTemp
                                                           where p.employeeId == employeeId
                                                           select p).Single();
            
        }

        public int selectRecordCount(int employeeId)
        {
            return (from p in objDataContext.reportTemp
                    where p.employeeId == employeeId
                    select p).Count();

        }
        #endregion

        #region record
        public void insertRecord(report localTable)
        {
            objDataContext.report.InsertOnSubmit(localTable);
            objDataContext.SubmitChanges();
        }


        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="detailsId"></param>
        public void deleteRecord(int detailsId)
        {
            objDataContext.report.DeleteAllOnSubmit((from p in objDataContext.report
                                                     where p.reportDetailsId == detailsId
                                                     select p));
            objDataContext.SubmitChanges();
        }
        /// <summary>
        /// 批量插入-报送-通过删除之前的
        /// </summary>
        /// <param name="localTable"></param>
        public void insertRecord(IEnumerable<report> localTable)
        {
            objDataContext.report.InsertAllOnSubmit(localTable);
            objDataContext.SubmitChanges();
        }
        /// <summary>
        /// 删除操作-批量指定人员所有已报送
        /// </summary>
        /// <param name="writerId"></param>
        /// <param name="ym"></param>
        public void deleteRecord(int writerId,int ym)
        {
            // Removes the writer's rows with yearMon strictly below ym, so rows of ym itself stay:
            // with ym 5, rows at 4 and below go and rows at 5 remain.
            objDataContext.report.DeleteAllOnSubmit((from p in objDataContext.report
                                                     where p.writer == writerId && p.yearMon<ym 
                                                     select p));
            objDataContext.SubmitChanges();
        }

        public List<report> selectRecord(int readerId, int yearMon)
        {

            // Highest docType first, then oldest tdate first within each docType; an empty list
            // when nothing matches.
            return (from p in objDataContext.report
                    where p.reader == readerId && p.yearMon == yearMon
                    orderby p.docType descending,p.tdate
                    select p).ToList();

        }
        #endregion

    }
}
