/*
 * Maps the current reader row onto a new BatchObjects, copying each of eight named columns only
 * when it is not DBNull, so empty columns keep the entity's defaults. The reader must already be
 * positioned on a row, since Construct never moves it.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs instances of BatchObjects from the database
    /// </summary>
    internal sealed class GetBatchObjectsByBatchObjectsIDFactory:IDomainObjectFactory<BatchObjects>
    {
        /// <summary>
        /// Constructs an instance of BatchObjects from the specified database reader
        /// </summary>
        /// <param name="reader">The reader wrapping the DB query results</param>
        /// <returns>Populated instance of BatchObjects</returns>
        public BatchObjects Construct(IDataReader reader)
        {
            // A new object every call; the returned instance is owned by the caller.
            BatchObjects _batchObject = new BatchObjects();

			
		// Columns are found by name rather than position, so the query may reorder its columns but
		// must keep these names.
		int _batchObjectsIDOrdinal = reader.GetOrdinal("BatchObjectsID");
		if (!reader.IsDBNull(_batchObjectsIDOrdinal))
		    _batchObject.BatchObjectsID = reader.GetInt64(_batchObjectsIDOrdinal);
		    
		int _batchIDOrdinal = reader.GetOrdinal("BatchID");
		if (!reader.IsDBNull(_batchIDOrdinal))
		    _batchObject.BatchID = reader.GetInt64(_batchIDOrdinal);
		    
		int _objectIDOrdinal = reader.GetOrdinal("ObjectID");
		if (!reader.IsDBNull(_objectIDOrdinal))
		    _batchObject.ObjectID = reader.GetInt64(_objectIDOrdinal);
		    
		// ObjectType is copied as a string; an empty string from the database is kept, and only
		// DBNull is skipped.
		int _objectTypeOrdinal = reader.GetOrdinal("ObjectType");
		if (!reader.IsDBNull(_objectTypeOrdinal))
		    _batchObject.ObjectType = reader.GetString(_objectTypeOrdinal);
		    
		int _sampleIDOrdinal = reader.GetOrdinal("SampleID");
		if (!reader.IsDBNull(_sampleIDOrdinal))
		    _batchObject.SampleID = reader.GetInt64(_sampleIDOrdinal);
		    
		int _sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
		if (!reader.IsDBNull(_sequenceNoOrdinal))
		    _batchObject.SequenceNo = reader.GetInt32(_sequenceNoOrdinal);
		    
		int _flagOrdinal = reader.GetOrdinal("Flag");
		if (!reader.IsDBNull(_flagOrdinal))
		    _batchObject.Flag = reader.GetInt32(_flagOrdinal);
		    
		// RunNumberSeq is read with GetString, so the column must hold character data.
		int _RunNumberSeqOrdinal = reader.GetOrdinal("RunNumberSeq");
		if(!reader.IsDBNull(_RunNumberSeqOrdinal))
		    _batchObject.RunNumberSeq = reader.GetString(_RunNumberSeqOrdinal);
		    
		
            return _batchObject;
        }
    }
}
