/*
 * Holds an owner name and an optional record ID, used as the identity for deleting an object lock.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ObjectLockingDeleteIdentity
    {
        public ObjectLockingDeleteIdentity(string belongsTo, long? recordID)
        {
            BelongsTo = belongsTo;
            RecordID = recordID;
        }

        public string BelongsTo { get; set; }
        public long? RecordID { get; set; }
    }
}
