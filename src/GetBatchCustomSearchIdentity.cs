/*
 * Holds three optional search values: a batch ID, a batch name and a scheme ID, set by the
 * constructor and still writable afterwards. Any of them may be null.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetBatchCustomSearchIdentity
    {
        public GetBatchCustomSearchIdentity(Nullable<long> batchID, String batchName, Nullable<int> schemeID)
        {
            this.BatchID = batchID;
            this.BatchName = batchName;
            SchemeID = schemeID;
        }
        public Nullable<long> BatchID
        {
            get;
            set;
        }
        public String BatchName
        {
            get;
            set;
        }
        public Nullable<int> SchemeID
        {
            get;
            set;
        }
    }
}
