/*
 * Turns the current row of the single-step lookup into an InstrumentWorkflowManagerStep, copying
 * the same thirteen columns as the get-all mapping. The reader must already be positioned on a
 * row; Construct reads only that row and does not advance. Every column goes through the same
 * sequence of name lookup, null test and typed read, so nulls simply leave properties unset.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data;
    internal class GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepIDFactory : IDomainObjectFactory<InstrumentWorkflowManagerStep> {
        public InstrumentWorkflowManagerStep Construct(IDataReader reader) {
            var instrumentWorkflowManagerStep = new InstrumentWorkflowManagerStep();
            // GetOrdinal resolves by name, so a result set that drops or renames any of these
            // columns makes Construct throw before any object is returned.
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            // Skipping null columns avoids the exception that typed getters raise on a database
            // null.
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                instrumentWorkflowManagerStep.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                // CreatedOn and LastUpdatedOn both come from GetDateTime, which expects a
                // date/time column and does not parse strings.
                instrumentWorkflowManagerStep.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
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
                // The key is taken from the row rather than from the ID the caller asked for, so
                // it reflects what the database returned.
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
                // ProcessStepMode is read as text; a numeric column here would fail the GetString
                // cast.
                instrumentWorkflowManagerStep.ProcessStepMode = reader.GetString(ordinalProcessStepMode);
            }
            int ordinalSequenceNo = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(ordinalSequenceNo))
            {
                instrumentWorkflowManagerStep.SequenceNo = reader.GetInt32(ordinalSequenceNo);
            }
            // Each call creates a new object, and nothing is kept between rows.
            return instrumentWorkflowManagerStep;
        }
	}
}
