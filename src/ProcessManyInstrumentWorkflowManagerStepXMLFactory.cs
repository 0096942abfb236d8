/*
 * Maps one row from the result of processing instrument workflow manager steps into a new
 * InstrumentWorkflowManagerStep. Construct looks up each column by name, skips DBNull values and
 * copies the rest with the getter that matches the property type. It works only on the current
 * row, so the caller must advance the reader and call it once per row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// No fields; each call depends only on the reader it is given.
    /// </summary>
    internal class ProcessManyInstrumentWorkflowManagerStepXMLFactory: IDomainObjectFactory<InstrumentWorkflowManagerStep>
    {
        #region IDomainObjectFactory<InstrumentWorkflowManagerStep> Members

        /// <summary>
        /// GetOrdinal throws if any named column is absent, so the result set must include every
        /// one of them.
        /// </summary>
        public InstrumentWorkflowManagerStep Construct(IDataReader reader)
        {
            InstrumentWorkflowManagerStep entity = new InstrumentWorkflowManagerStep();
        
            // The columns are taken in alphabetical order except ActionRequired, which comes last.
            // Lookups are by name, so this order need not match the result set's.
            int idxCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(idxCreatedBy))
                entity.CreatedBy = reader.GetString(idxCreatedBy);

            int idxCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(idxCreatedOn))
                entity.CreatedOn = reader.GetDateTime(idxCreatedOn);

            int idxFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(idxFlags))
                entity.Flags = reader.GetInt32(idxFlags);

            int idxInstrumentWorkflowManagerID = reader.GetOrdinal("InstrumentWorkflowManagerID");
            if (!reader.IsDBNull(idxInstrumentWorkflowManagerID))
                entity.InstrumentWorkflowManagerID = reader.GetInt32(idxInstrumentWorkflowManagerID);

            int idxInstrumentWorkflowManagerStepDescription = reader.GetOrdinal("InstrumentWorkflowManagerStepDescription");
            if (!reader.IsDBNull(idxInstrumentWorkflowManagerStepDescription))
                entity.InstrumentWorkflowManagerStepDescription = reader.GetString(idxInstrumentWorkflowManagerStepDescription);

            // The step ID, its manager ID, LocationID and ProcessStepID are all read with
            // GetInt32.
            int idxInstrumentWorkflowManagerStepID = reader.GetOrdinal("InstrumentWorkflowManagerStepID");
            if (!reader.IsDBNull(idxInstrumentWorkflowManagerStepID))
                entity.InstrumentWorkflowManagerStepID = reader.GetInt32(idxInstrumentWorkflowManagerStepID);

            int idxInstrumentWorkflowManagerStepName = reader.GetOrdinal("InstrumentWorkflowManagerStepName");
            if (!reader.IsDBNull(idxInstrumentWorkflowManagerStepName))
                entity.InstrumentWorkflowManagerStepName = reader.GetString(idxInstrumentWorkflowManagerStepName);

            int idxLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(idxLastUpdatedBy))
                entity.LastUpdatedBy = reader.GetString(idxLastUpdatedBy);

            int idxLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(idxLastUpdatedOn))
                entity.LastUpdatedOn = reader.GetDateTime(idxLastUpdatedOn);

            int idxLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(idxLocationID))
                entity.LocationID = reader.GetInt32(idxLocationID);

            int idxProcessStepID = reader.GetOrdinal("ProcessStepID");
            if (!reader.IsDBNull(idxProcessStepID))
                entity.ProcessStepID = reader.GetInt32(idxProcessStepID);

            // ProcessStepMode and ActionRequired are kept as strings; no set of allowed values is
            // enforced while mapping.
            int idxProcessStepMode = reader.GetOrdinal("ProcessStepMode");
            if (!reader.IsDBNull(idxProcessStepMode))
                entity.ProcessStepMode = reader.GetString(idxProcessStepMode);

            // SequenceNo is copied as read; duplicates or gaps between rows are not detected here.
            int idxSequenceNo = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(idxSequenceNo))
                entity.SequenceNo = reader.GetInt32(idxSequenceNo);

            int idxActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(idxActionRequired))
                entity.ActionRequired = reader.GetString(idxActionRequired);

            // Returned as soon as the last column is read, with no check across fields.
            return entity;
        }

        #endregion
    }
}
