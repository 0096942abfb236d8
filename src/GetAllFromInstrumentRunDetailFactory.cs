using System;
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a single <see cref="InstrumentRunDetail"/> business object 
    /// from the current row of a DataReader. Since the InstrumentRunDetail list is retrieved
    /// via a stored procedure, the properties of the business entity are mapped directly
    /// to the columns of the stored procedure recordset (result set) returned from the server.
    /// </summary>
    internal class GetAllFromInstrumentRunDetailFactory : IDomainObjectFactory<InstrumentRunDetail>
    {
        #region IDomainObjectFactory<InstrumentRunDetail> Members

        /// <summary>
        /// This method constructs a single InstrumentRunDetail
        /// business object from the current row of a DataReader.
        /// The method is designed for stored procedures returning multiple
        /// recordsets, where the column names of the recordsets can be different.
        /// </summary>
        /// <param name="reader">An IDataReader reference to the current row to map to an InstrumentRunDetail object.</param>
        /// <returns>A InstrumentRunDetail object populated with the data in the current row of the recordset.</returns>
        public InstrumentRunDetail Construct(IDataReader reader)
        {
            // Each column is looked up by name, so a column missing from the result set makes
            // GetOrdinal throw; the procedure has to return every column read here.
            InstrumentRunDetail instrumentRunDetail = new InstrumentRunDetail();
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            // A DBNull column leaves the property at its default value instead of throwing from
            // the typed getter.
            if(!reader.IsDBNull(ordCreatedBy))
            {
                instrumentRunDetail.CreatedBy = reader.GetString(ordCreatedBy);
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(ordCreatedOn))
            {
                instrumentRunDetail.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }
            int ordFileName = reader.GetOrdinal("FileName");
            if(!reader.IsDBNull(ordFileName))
            {
                instrumentRunDetail.FileName = reader.GetString(ordFileName);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(ordFlags))
            {
                // GetInt32 requires the column to be an int; a different numeric type such as
                // bigint throws an InvalidCastException rather than converting.
                instrumentRunDetail.Flags = reader.GetInt32(ordFlags);
            }
            int ordInstrumentRunDetailID = reader.GetOrdinal("InstrumentRunDetailID");
            if(!reader.IsDBNull(ordInstrumentRunDetailID))
            {
                instrumentRunDetail.InstrumentRunDetailID = reader.GetInt32(ordInstrumentRunDetailID);
            }
            int ordInstrumentRunID = reader.GetOrdinal("InstrumentRunID");
            if(!reader.IsDBNull(ordInstrumentRunID))
            {
                instrumentRunDetail.InstrumentRunID = reader.GetInt32(ordInstrumentRunID);
            }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(ordLastUpdatedBy))
            {
                instrumentRunDetail.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(ordLastUpdatedOn))
            {
                instrumentRunDetail.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }
            int ordProcessStepID = reader.GetOrdinal("ProcessStepID");
            if(!reader.IsDBNull(ordProcessStepID))
            {
                instrumentRunDetail.ProcessStepID = reader.GetInt32(ordProcessStepID);
            }
            int ordProcessStepMode = reader.GetOrdinal("ProcessStepMode");
            if(!reader.IsDBNull(ordProcessStepMode))
            {
                instrumentRunDetail.ProcessStepMode = reader.GetString(ordProcessStepMode);
            }
            int ordSequenceNo = reader.GetOrdinal("SequenceNo");
            if(!reader.IsDBNull(ordSequenceNo))
            {
                instrumentRunDetail.SequenceNo = reader.GetInt32(ordSequenceNo);
            }
            int ordStatusID = reader.GetOrdinal("StatusID");
            if(!reader.IsDBNull(ordStatusID))
            {
                instrumentRunDetail.StatusID = reader.GetInt32(ordStatusID);
            }
            int ordActive = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(ordActive))
            {
                // GetBoolean expects a bit column.
                instrumentRunDetail.Active = reader.GetBoolean(ordActive);
            }
            int ordProcessFile = reader.GetOrdinal("ProcessFile");
            if(!reader.IsDBNull(ordProcessFile))
            {
                instrumentRunDetail.ProcessFile = reader.GetString(ordProcessFile);
            }

            // The same column set is read in the by-ID factory, so a column added here probably
            // belongs there as well.
            return instrumentRunDetail;
        }
        #endregion   
    }
}
