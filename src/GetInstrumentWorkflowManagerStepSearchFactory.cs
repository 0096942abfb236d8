/*
 * Maps a row from the step search result set to an InstrumentWorkflowManagerStep. It reads RCount
 * first and then the same thirteen step columns as the other step mappings, testing each for null
 * before a typed read. Because RCount is required here, this mapping fits only result sets that
 * carry that column; on a result without it, the first GetOrdinal throws. The reader must already
 * be on a row, and each call maps exactly that row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data;
    internal class GetInstrumentWorkflowManagerStepSearchFactory : IDomainObjectFactory<InstrumentWorkflowManagerStep> {
        public InstrumentWorkflowManagerStep Construct(IDataReader reader) {
            var instrumentWorkflowManagerStep = new InstrumentWorkflowManagerStep();
            // RCount is an extra column on search rows and is stored on the entity as an Int32; if
            // it is null the property keeps its default.
            int ordinalRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinalRCount))
            {
                instrumentWorkflowManagerStep.RCount = reader.GetInt32(ordinalRCount);
            }
            // The remaining columns match the non-search mappings one for one; each must be
            // present in the result set, though its value may be null.
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                instrumentWorkflowManagerStep.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                instrumentWorkflowManagerStep.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                // Flags, InstrumentWorkflowManagerID, LocationID, ProcessStepID and SequenceNo all
                // use GetInt32 and so require 32-bit integer columns.
                instrumentWorkflowManagerStep.Flags = reader.GetInt32(ordinalFlags);
            }
            int ordinalInstrumentWorkflowManagerID = reader.GetOrdinal("InstrumentWorkflowManagerID");
            if (!reader.IsDBNull(ordinalInstrumentWorkflowManagerID))
            {
                instrumentWorkflowManagerStep.InstrumentWorkflowManagerID = reader.GetInt32(ordinalInstrumentWorkflowManagerID);
            }
            int ordinalInstrumentWorkflowManagerStepDescription = reader.GetOrdinal("InstrumentWorkflowManagerStepDescription");
            if (!reader.IsDBNull(ordinalInstrumentWorkflowManagerStepDescription))
            {
                instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepDescription = reader.GetString(ordinalInstrumentWorkflowManagerStepDescription);
            }
            int ordinalInstrumentWorkflowManagerStepID = reader.GetOrdinal("InstrumentWorkflowManagerStepID");
            if (!reader.IsDBNull(ordinalInstrumentWorkflowManagerStepID))
            {
                instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepID = reader.GetInt32(ordinalInstrumentWorkflowManagerStepID);
            }
            int ordinalInstrumentWorkflowManagerStepName = reader.GetOrdinal("InstrumentWorkflowManagerStepName");
            if (!reader.IsDBNull(ordinalInstrumentWorkflowManagerStepName))
            {
                // Name and description are copied as stored, with no trimming or length check
                // here.
                instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepName = reader.GetString(ordinalInstrumentWorkflowManagerStepName);
            }
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                instrumentWorkflowManagerStep.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                instrumentWorkflowManagerStep.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                instrumentWorkflowManagerStep.LocationID = reader.GetInt32(ordinalLocationID);
            }
            int ordinalProcessStepID = reader.GetOrdinal("ProcessStepID");
            if (!reader.IsDBNull(ordinalProcessStepID))
            {
                instrumentWorkflowManagerStep.ProcessStepID = reader.GetInt32(ordinalProcessStepID);
            }
            int ordinalProcessStepMode = reader.GetOrdinal("ProcessStepMode");
            if (!reader.IsDBNull(ordinalProcessStepMode))
            {
                instrumentWorkflowManagerStep.ProcessStepMode = reader.GetString(ordinalProcessStepMode);
            }
            int ordinalSequenceNo = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(ordinalSequenceNo))
            {
                instrumentWorkflowManagerStep.SequenceNo = reader.GetInt32(ordinalSequenceNo);
            }
            // Every search row produces its own object, carrying the RCount value read from that
            // row.
            return instrumentWorkflowManagerStep;
        }
	}
}
