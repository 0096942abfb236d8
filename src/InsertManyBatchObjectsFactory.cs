/*
 * Builds one BatchObjects entity from the current row of a reader; the repository uses it to turn
 * the rows returned by the bulk XML insert into entities. Each of the eight columns is found by
 * name and read only when it is not database null, so a null column leaves the matching property
 * at its default. The getter types must match the stored types: 64-bit for BatchObjectsID,
 * BatchID, ObjectID and SampleID, and 32-bit for SequenceNo and Flag.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// With no access modifier the class is internal, like the other factories here.
    /// </summary>
    class InsertManyBatchObjectsFactory : IDomainObjectFactory<BatchObjects>
    {
        #region IDomainObjectFactory<BatchObjects> Members




        /// <summary>
        /// The reader must already be positioned on a row; one call produces one entity and never
        /// advances the reader.
        /// </summary>
        public BatchObjects Construct(IDataReader reader)
        {
            BatchObjects batchObjects;


            batchObjects = new BatchObjects();

            int batchObjectsIDOrdinal = reader.GetOrdinal("BatchObjectsID");
            if (!reader.IsDBNull(batchObjectsIDOrdinal))
            {
                batchObjects.BatchObjectsID = reader.GetInt64(batchObjectsIDOrdinal);
            }

            int batchIDOrdinal = reader.GetOrdinal("BatchID");
            if (!reader.IsDBNull(batchIDOrdinal))
            {
                batchObjects.BatchID = reader.GetInt64(batchIDOrdinal);
            }

            int objectIDOrdinal = reader.GetOrdinal("ObjectID");
            if (!reader.IsDBNull(objectIDOrdinal))
            {
                // ObjectID, SampleID, SequenceNo and Flag are nullable properties, and the plain
                // values read here are converted to them implicitly.
                batchObjects.ObjectID = reader.GetInt64(objectIDOrdinal);
            }

            int objectTypeOrdinal = reader.GetOrdinal("ObjectType");
            if (!reader.IsDBNull(objectTypeOrdinal))
            {
                batchObjects.ObjectType = reader.GetString(objectTypeOrdinal);
            }

            int sampleIDOrdinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(sampleIDOrdinal))
            {
                batchObjects.SampleID = reader.GetInt64(sampleIDOrdinal);
            }

            int sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(sequenceNoOrdinal))
            {
                batchObjects.SequenceNo = reader.GetInt32(sequenceNoOrdinal);
            }

            int flagOrdinal = reader.GetOrdinal("Flag");
            if (!reader.IsDBNull(flagOrdinal))
            {
                batchObjects.Flag = reader.GetInt32(flagOrdinal);
            }

            int runNumberSeqOrdinal = reader.GetOrdinal("RunNumberSeq");
            if (!reader.IsDBNull(runNumberSeqOrdinal))
            {
                batchObjects.RunNumberSeq = reader.GetString(runNumberSeqOrdinal);
            }

            return batchObjects;
        }

        #endregion

    }
}
