/*
 * Reads and changes employee rows, and removes an employee's reportRelation links when that
 * employee is deleted. Each instance owns one LINQ to SQL data context that every method uses. The
 * field updates load one row by employeeId or eName with Single, change one column, then submit;
 * most of them swallow any error. Login failures are counted in nu, and once the count passes 3
 * the next failure moves ativeTime 30 minutes ahead. The list queries filter by department or
 * company, and may also require isActive == 1 or leave out one employee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dataLinq;

namespace dataAcess
{
    public class dalEmployee
    {
        /// <summary>
        /// Entities loaded by any method stay tracked by this context for as long as the instance
        /// lives.
        /// </summary>
        dbLinqDataContext objDataContext = new dbLinqDataContext();

        public string InsertRecord(employee localTable)
        {
            try
            {
                objDataContext.employee.InsertOnSubmit(localTable);

                objDataContext.SubmitChanges();

                // The id is read only after SubmitChanges, so it includes anything the insert
                // writes back to the entity.
                return localTable.employeeId.ToString();

            }
            catch (Exception ex2)
            {
                throw ex2;
            }
        }

        /// <summary>
        /// 更新密码
        /// </summary>
        /// <param name="employeeId">员工id</param>
        /// <param name="pwd">新密码</param>
        /// <returns>如果成功返回true，如果失败返回false</returns>
        public bool updateRecord(int employeeId, string pwd)
        {
            try
            {
                // Single throws when there is no matching row or more than one; the catch then
                // returns false, and it does the same when the submit fails.
                employee employeeNew = objDataContext.employee.Single(p => p.employeeId == employeeId);
                employeeNew.pwd = pwd;
                objDataContext.SubmitChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void updateRecord(int employeeId, int i)
        {
            try
            {
                employee employeeNew = objDataContext.employee.Single(p => p.employeeId == employeeId);
                // A value of 0 resets the counter; any other value adds one, so a hasMail of 2
                // becomes 3.
                if (i == 0)
                {
                    employeeNew.hasMail = 0;
                }
                else
                {
                    employeeNew.hasMail = employeeNew.hasMail + 1;
                }

                objDataContext.SubmitChanges();

            }
            catch
            {
                
            }
           
        }

        /// <summary>
        /// The query and its Single run before the try block, so a missing or duplicate employee
        /// reaches the caller as an exception rather than as 0.
        /// </summary>
        public int mails(int employeeId)
        {
            var employeeNew = objDataContext.employee.Where(p => p.employeeId == employeeId)
                .Select(p => new { p.hasMail}).Single();

            try
            {
                return employeeNew.hasMail;
            }
            catch
            {
                return 0;
            }
        }

        public void updateRecord(string userName, DateTime sleepTime)
        {

            try
            {
                // An eName with no match or with several matches throws inside the try, so
                // ativeTime is left as it was and the caller is not told.
                employee employeeNew = objDataContext.employee.Single(p => p.eName == userName);
                employeeNew.ativeTime = sleepTime;
                objDataContext.SubmitChanges();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新登录失败次数
        /// </summary>
        /// <param name="userName">员工名称</param>
        /// <param name="i">是否密码正确,若密码正确nu置0，若密码错误nu加1，当nu大于3归零，登录消息时间设置为30分钟</param>
        public void updateRecord(string userName, int i)
        {

            try
            {
                employee employeeNew = objDataContext.employee.Single(p => p.eName == userName);
                // If nu starts at 0, failures one to four raise it to 4, and the fifth finds 4 >
                // 3, so it sets ativeTime and resets nu to 0. Any value of i other than 1 resets
                // nu to 0.
                if (i == 1)
                {
                    if (employeeNew.nu > 3)
                    {
                        employeeNew.ativeTime = DateTime.Now.AddMinutes(30);
                        employeeNew.nu = 0;
                    }
                    else
                    {
                        employeeNew.nu = employeeNew.nu + 1;
                    }
                }
                else
                {
                    employeeNew.nu = 0;
                }

                objDataContext.SubmitChanges();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 删除员工信息
        /// </summary>
        /// <param name="employeeId">要删除记录的ID</param>
        public void deleteRecord(int employeeId)
        {
            try
            {
             
                // Both deletions are queued on the same context and applied by one SubmitChanges.
                // If the employee is not found, Single throws before that submit runs, so neither
                // deletion is made.
                objDataContext.reportRelation.DeleteAllOnSubmit(objDataContext.reportRelation
                    .Where(c => c.employeeId == employeeId));
                objDataContext.employee.DeleteOnSubmit(objDataContext.employee.Where
                    (p => p.employeeId == employeeId).Single());
                objDataContext.SubmitChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新员工
        /// </summary>
        /// <param name="localTable">Employee对象</param>
        public void updateRecord(employee localTable)
        {
            // Attach makes this context track an employee object built elsewhere. The
            // KeepCurrentValues refresh loads the database values as the originals and keeps the
            // object's own values as current, so the columns that differ are written.
            // ContinueOnConflict attempts every update before any conflicts are reported.
            objDataContext.employee.Attach(localTable);
            objDataContext.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, localTable);
            objDataContext.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
        }

        /// <summary>
        /// 通过部门查找员工
        /// </summary>
        /// <param name="departmentId">部门id</param>
        /// <returns>员工列表</returns>
        public List<employee> selectRecordByDepartmentidListable(int departmentId)
        {
            try
            {
                // Employees are returned in order of xv.
                return objDataContext.employee.Where(p => p.departmentId == departmentId).OrderBy(p => p.xv).ToList();
                
            }
            catch (Exception ex)
            {
                
                throw ex;
                
            }
        }

        /// <summary>
        /// 通过员工名称搜索员工
        /// </summary>
        /// <param name="eName">员工名称</param>
        /// <returns>员工实体</returns>
        public employee selectRecordByEname(string eName)
        {
            try
            {
                // A duplicate eName also makes Single throw, so this method returns null both when
                // the name is missing and when it is duplicated.
                return objDataContext.employee.Where(p => p.eName == eName).Single();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 通过部门查找激活员工
        /// </summary>
        /// <param name="departmentId">部门id</param>
        /// <returns>员工列表</returns>
        public List<employee> selectRecordActiveByDepartmentidListable(int departmentId)
        {
            try
            {
                return objDataContext.employee.Where(p => p.departmentId == departmentId && p.isActive == 1).OrderBy(p => p.xv).ToList();

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }

        /// <summary>
        /// 通过部门查找激活员工
        /// </summary>
        /// <param name="departmentId">部门id</param>
        /// <returns>员工列表</returns>
        public List<employee> selectRecordActiveByDepartmentidNoMeListable(int departmentId,int employeeId)
        {
            try
            {
                // This is the same filter as selectRecordActiveByDepartmentidListable, except that
                // the given employeeId is left out.
                return objDataContext.employee.Where(p => p.departmentId == departmentId && p.isActive == 1 && p.employeeId != employeeId).OrderBy(p => p.xv).ToList();

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }

        /// <summary>
        /// 根据公司查找员工
        /// </summary>
        /// <param name="companyId">公司Id</param>
        /// <returns>员工列表</returns>
        public List<employee> selectRecordByCompanyidListable(int companyId, int pag)
        {
            // Pages hold 15 rows each, ordered by departmentId and counted from zero, so pag 2
            // skips 30 rows and returns rows 31 to 45.
            return objDataContext.employee.Where(p => p.companyId == companyId)
                      .OrderBy(p => p.departmentId).Skip(15 * pag).Take(15).ToList();
        }

        public List<employee> selectRecordActiveByCompanyidListable(int companyId)
        {
            try
            {
                return objDataContext.employee.Where(p => p.companyId == companyId && p.isActive == 1).ToList();

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }

        public List<employee> selectRecordActiveByCompanyidAndNoMeListable(int companyId, int employeeId)
        {
            try
            {
                return objDataContext.employee.Where(p => p.companyId == companyId && p.isActive == 1 && p.employeeId != employeeId).ToList();

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }

        /// <summary>
        /// 根据信箱查找员工
        /// </summary>
        /// <param name="eName">信箱名</param>
        /// <returns>员工列表</returns>
        public List<employee> selectRecordByEnameListable(string eName)
        {
            try
            {
                // Unlike selectRecordByEname, every match is returned, so duplicate names appear
                // here and do not cause an error.
                return objDataContext.employee.Where(p => p.eName == eName).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据ID查找员工
        /// </summary>
        /// <param name="employeeId">员工Id</param>
        /// <returns>员工实体</returns>
        public employee selectRecordById(int employeeId)
        {
            try
            {
                return objDataContext.employee.Where(p => p.employeeId == employeeId).Single();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public List<employee> selectRecordByEnameAndPwdListable(string eName, string pwd)
        {
            try
            {
                // Only active employees match. No match gives an empty list and an error gives
                // null, so callers have to check for both.
                return objDataContext.employee.Where(p => p.eName == eName && p.pwd == pwd && p.isActive == 1).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public int employeeCount(int companyId)
        {
            // Only active employees are counted.
            return objDataContext.employee.Where(p => p.companyId == companyId && p.isActive == 1).Count();
        }
    }
}
