using System;
using System.Data;

namespace PELDERIX.Business
{
    // Base of the business objects: ReadData returns the report's data and leaves any error in
    // Exception for the caller.
    public class BusinessTier
    {
        public Exception Exception { get; set; }
        public int AffectedRecords { get; set; }

        public virtual DataSet ReadData()
        {
            return new DataSet();
        }
    }
}
