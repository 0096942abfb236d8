/*
 * Builds one InstrumentWorkflowManagerStep from the row the reader is currently on, copying
 * thirteen named columns into the properties of the same names. Construct never calls Read, so the
 * caller must advance the reader first and call Construct once per row. Each column is found by
 * name, tested for null and then read with a typed getter. A null column leaves its property at
 * whatever value the new object's constructor set.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data;
    internal class GetAllFromInstrumentWorkflowManagerStepFactory : IDomainObjectFactory<InstrumentWorkflowManagerStep> {
        public InstrumentWorkflowManagerStep Construct(IDataReader reader) {
            var instrumentWorkflowManagerStep = new InstrumentWorkflowManagerStep();
            // Ordinals are looked up by column name on every call, so the order of columns in the
            // result set does not matter, but every one of these names must be present or
            // GetOrdinal throws.
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            // IsDBNull is checked before each typed read because GetString, GetInt32 and
            // GetDateTime throw on a database null.
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                instrumentWorkflowManagerStep.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                // GetDateTime expects a date/time column; a column of another type throws
                // InvalidCastException instead of being converted.
                instrumentWorkflowManagerStep.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                // GetInt32 requires a 32-bit integer column; it does not widen or narrow other
                // numeric types.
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
                // The row's own identifier is copied like any other column, so a null here leaves
                // the identifier at its default.
                instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepID = reader.GetInt32(ordinalInstrumentWorkflowManagerStepID);
            }
            int ordinalInstrumentWorkflowManagerStepName = reader.GetOrdinal("InstrumentWorkflowManagerStepName");
            if (!reader.IsDBNull(ordinalInstrumentWorkflowManagerStepName))
            {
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
            // The object is returned even if every column was null, so the return value alone does
            // not show whether the row held any data.
            return instrumentWorkflowManagerStep;
        }
	}
}
