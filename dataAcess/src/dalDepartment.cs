/*
 * Reads and writes department rows through one LINQ to SQL data context owned by each instance.
 * Queries filter by company, parent or key, and list reads are ordered by parentId, or by xv for
 * the children of one parent, with an optional ten-row page. Inserts, deletes and updates each
 * commit at once with SubmitChanges instead of batching across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dataLinq;
using System.Data.Linq;
namespace dataAcess
{
    public class dalDepartment
    {
        /// <summary>
        /// Every query and write goes through this context, and the entities it returns stay
        /// tracked by it, so a later SubmitChanges on this instance also writes any edits made to
        /// them.
        /// </summary>
        private dbLinqDataContext objDataContext = new dbLinqDataContext();
        /// <summary>
        /// 添加数据
        /// </summary>

        public String insertRecord(department localTable)
        {
            try
            {
                this.objDataContext.department.InsertOnSubmit(localTable);
                this.objDataContext.SubmitChanges();
                return localTable.departmentId.ToString();
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        ///  查询数据总条数
        /// </summary>
        public int selectCountByCompanyId(int companyId)
        {
            return (from p in objDataContext.department where p.companyId == companyId select p).Count();
        }

        /// <summary>
        /// 查询数据集合
        /// </summary>
        public List<department> selectRecordByCompayidListable(int companyId)
        {
            try
            {

                return (from p in objDataContext.department where p.companyId == companyId orderby p.parentId select p).ToList();
            }
            catch (Exception err)
            {
                throw err;
            }

        }

        /// <summary>
        /// 查询数据集合 带分页
        /// </summary>
        public List<department> selectRecordByCompayidListable2(int companyId, int pag)
        {
            try
            {

                // pag is a zero-based page of ten rows: pag 0 returns rows 1-10, and pag 2 skips
                // 20 rows and returns rows 21-30 of the parentId ordering.
                return (from p in objDataContext.department where p.companyId == companyId orderby p.parentId select p).Skip(10 * pag).Take(10).ToList();
            }
            catch (Exception err)
            {
                throw err;
            }

        }

        /// <summary>
        ///  查询数据总条数
        /// </summary>
        public int selectRecordCountByParent(int parentId)
        {
            // Unlike selectRecordByParent, this count is not limited to one company.
            return (from p in objDataContext.department where p.parentId == parentId select p).Count();
        }

        /// <summary>
        /// 查询数据集合
        /// </summary>
        public List<department> selectRecordByParent(int companyId, int parentId)
        {
            return (from p in objDataContext.department where p.companyId == companyId && p.parentId == parentId orderby p.xv select p).ToList();

        }
        /// <summary>
        /// 查询单条数据
        /// </summary>
        public department selectRecordById(int departmentId)
        {
            department localTable;
            try
            {
                // Single throws when no row or more than one row matches, and either case becomes
                // a null result below.
                localTable = (from p in objDataContext.department where p.departmentId == departmentId select p).Single<department>();
            }
            catch (Exception)
            {
                localTable = null;
            }
            return localTable;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public void deleteRecord(int departmentId)
        {
            try
            {
                // Single throws when the key is absent, so deleting a missing department raises an
                // exception instead of doing nothing.
                this.objDataContext.department.DeleteOnSubmit((from p in objDataContext.department where p.departmentId == departmentId select p).Single());
                this.objDataContext.SubmitChanges();
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        public void updateRecord(department localTable)
        {
            try
            {
                this.objDataContext.department.Attach(localTable);
                // KeepCurrentValues loads the stored row as the original values while keeping the
                // caller's fields as current, so SubmitChanges sees the differences as changes to
                // write.
                this.objDataContext.Refresh(RefreshMode.KeepCurrentValues, localTable);
                // ContinueOnConflict attempts every pending update and reports all conflicts
                // together in one exception afterwards.
                this.objDataContext.SubmitChanges(ConflictMode.ContinueOnConflict);
            }
            catch (Exception err)
            {
                throw err;
            }
        }
    }
}
