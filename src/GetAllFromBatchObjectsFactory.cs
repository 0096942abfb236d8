/*
 * Turns the current row of a data reader into a BatchObjects instance by reading eight columns by
 * name; any property whose column is DBNull stays at its default.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs instances of BatchObjects from the database
    /// </summary>
    internal class GetAllFromBatchObjectsFactory:IDomainObjectFactory<BatchObjects>
    {
        /// <summary>
        /// Constructs an instance of BatchObjects from the specified database reader
        /// </summary>
        /// <param name="reader">The reader wrapping the DB query results</param>
        /// <returns>Populated instance of BatchObjects</returns>
        public BatchObjects Construct(IDataReader reader)
        {
            // A fresh instance per call; properties not set below keep whatever defaults
            // BatchObjects gives them.
            BatchObjects _batchObject = new BatchObjects();

			
		// Construct does not call Read, so the caller must already have the reader on a row. Each
		// column is found by name, so column order in the result set does not matter, but every
		// named column must be present.
		int _batchObjectsIDOrdinal = reader.GetOrdinal("BatchObjectsID");
		if (!reader.IsDBNull(_batchObjectsIDOrdinal))
		    _batchObject.BatchObjectsID = reader.GetInt64(_batchObjectsIDOrdinal);
		    
		int _batchIDOrdinal = reader.GetOrdinal("BatchID");
		if (!reader.IsDBNull(_batchIDOrdinal))
		    _batchObject.BatchID = reader.GetInt64(_batchIDOrdinal);
		    
		int _objectIDOrdinal = reader.GetOrdinal("ObjectID");
		if (!reader.IsDBNull(_objectIDOrdinal))
		    _batchObject.ObjectID = reader.GetInt64(_objectIDOrdinal);
		    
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
		    
		// RunNumberSeq is read as a string, while the numeric columns use GetInt64 or GetInt32 and
		// must hold those exact types.
		int _RunNumberSeqOrdinal = reader.GetOrdinal("RunNumberSeq");
		if(!reader.IsDBNull(_RunNumberSeqOrdinal))
		    _batchObject.RunNumberSeq = reader.GetString(_RunNumberSeqOrdinal);
		    
		
            return _batchObject;
        }
    }
}
