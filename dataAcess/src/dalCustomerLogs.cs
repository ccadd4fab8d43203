/*
 * Adds one customerLogs row through its own LINQ to SQL context, inserting and committing it in a
 * single call.
 */
namespace dataAcess
{
    using dataLinq;
    using System.Data.Linq;

    public class dalCustomerLogs
    {
        private dbLinqDataContext objDataContext = new dbLinqDataContext();

        public void insertRecord(customerLogs localTable)
        {
            this.objDataContext.customerLogs.InsertOnSubmit(localTable);
            this.objDataContext.SubmitChanges();
        }
    }
}
