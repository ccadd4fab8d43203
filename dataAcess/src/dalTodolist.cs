using System;
using System.Linq;
using dataLinq;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping; 

namespace dataAcess
{
    /// <summary>
    /// Holds one to-do list for each employee.
    /// </summary>
    public class dalTodolist
    {

        dbLinqDataContext objDataContext = new dbLinqDataContext();


        public void insertRecord(todolist localTable)
        {
            objDataContext.todolist.InsertOnSubmit(localTable);
            objDataContext.SubmitChanges();
        }

        /// <summary>
        /// Returns null when there is no list and also when there are duplicates.
        /// </summary>
        public todolist selectRecord(int employeeId)
        {
            try
            {
                return (from p in objDataContext.todolist
                        where p.employeeId == employeeId
                        select p).Single();
            }
            catch
            {
                return null;
            }
        }
        public void updateRecord(todolist localTable)
        {
            try
            {
                // A list this context already tracks is only submitted. A detached one is attached
                // first, and refreshing it fails when it has no row yet.
                if (objDataContext.todolist.GetOriginalEntityState(localTable) == null)
                {
                    objDataContext.todolist.Attach(localTable);
                    objDataContext.Refresh(RefreshMode.KeepCurrentValues, localTable);
                }
                objDataContext.SubmitChanges(ConflictMode.ContinueOnConflict);
            }
            catch
            {
                // Only a list with no row yet falls back to inserting a copy through a new context,
                // since the failed one still holds the attached object; any other failure goes to
                // the caller.
                objDataContext = new dbLinqDataContext();
                if (selectRecord(localTable.employeeId) != null)
                {
                    throw;
                }
                insertRecord(new todolist { employeeId = localTable.employeeId, details = localTable.details });
            }
        }
    /// <summary>
        /// 删除
    /// </summary>
    /// <param name="employeeId"></param>
        public void deleteRecord(int employeeId)
        {
            // Deletes all of the employee's to-do rows in a single submit.
            objDataContext.todolist.DeleteAllOnSubmit((from p in objDataContext.todolist
                                                              where p.employeeId == employeeId
                                                              select p));
            objDataContext.SubmitChanges();
        }
    }
}
