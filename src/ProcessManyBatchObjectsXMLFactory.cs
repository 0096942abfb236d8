/*
 * Converts the reader's current row into a BatchObjects, copying nine named columns when they are
 * not DBNull. Besides the usual batch object columns, it also reads ActionRequired, which the
 * other BatchObjects readers do not.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs instances of BatchObjects from the database
    /// </summary>
    internal class ProcessManyBatchObjectsXMLFactory:IDomainObjectFactory<BatchObjects>
    {
        /// <summary>
        /// Constructs an instance of BatchObjects from the specified database reader
        /// </summary>
        /// <param name="reader">The reader wrapping the DB query results</param>
        /// <returns>Populated instance of BatchObjects</returns>
        public BatchObjects Construct(IDataReader reader)
        {
            // A new instance is returned per call, and properties for null columns keep their
            // defaults.
            BatchObjects _batchObject = new BatchObjects();

			
		// Construct leaves reader positioning to the caller, who must have called Read and got
		// true before this line.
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
		    
		// ActionRequired must appear in this result set; if the column is absent, GetOrdinal fails
		// and no object is returned.
		int _actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
		if (!reader.IsDBNull(_actionRequiredOrdinal))
		    _batchObject.ActionRequired = reader.GetString(_actionRequiredOrdinal);
		    
		// RunNumberSeq is copied as a string after ActionRequired; the order of these reads does
		// not affect the result because each uses its own ordinal.
		int _RunNumberSeqOrdinal = reader.GetOrdinal("RunNumberSeq");
		if(!reader.IsDBNull(_RunNumberSeqOrdinal))
		    _batchObject.RunNumberSeq = reader.GetString(_RunNumberSeqOrdinal);
		    
		
            return _batchObject;
        }
    }
}
