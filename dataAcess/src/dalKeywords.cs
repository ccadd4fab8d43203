/*
 * Returns every keywords row as a list, loaded in one query through the context each instance
 * creates and keeps.
 */
using System.Collections.Generic;
using System.Linq;
using dataLinq;

namespace dataAcess
{
    public class dalKeywords
    {
        dbLinqDataContext objDataContext = new dbLinqDataContext();

        public List<keywords> selectRecord()
        {
            return (from p in objDataContext.keywords
                    select p).ToList<keywords>();
        }
    }
}
