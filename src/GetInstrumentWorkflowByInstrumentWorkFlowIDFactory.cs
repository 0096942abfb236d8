/*
 * Converts the reader's current row into a new InstrumentWorkflow. It uses the same twelve columns
 * and the same NULL handling as GetAllFromInstrumentWorkflowFactory: each column's ordinal is
 * looked up by name and, when the value is not NULL, read with the matching typed getter into the
 * property. Because the bodies are identical but separate, any change to the columns or their
 * types has to be repeated in that class and in GetInstrumentWorkflowSearchFactory. The method
 * does not advance the reader, so the caller decides which row is converted.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// The IDomainObjectFactory&lt;InstrumentWorkflow&gt; contract means the result set this reads
    /// must supply every column named below, or GetOrdinal throws.
    /// </summary>
    internal class GetInstrumentWorkflowByInstrumentWorkFlowIDFactory : IDomainObjectFactory<InstrumentWorkflow>
    {   
        /// <summary>
        /// The result depends only on the current row; for a single-row lookup the caller still has
        /// to call Read before passing the reader in.
        /// </summary>
        public InstrumentWorkflow Construct(IDataReader reader) 
        {
            InstrumentWorkflow newInstrumentWorkflow = new InstrumentWorkflow();
                        int ac_OrdinalActive = reader.GetOrdinal("Active");
                        // A NULL leaves Active at the value set by the InstrumentWorkflow
                        // constructor, because reading a NULL through GetBoolean would throw.
                        if (!reader.IsDBNull(ac_OrdinalActive))
                        {
                            newInstrumentWorkflow.Active = reader.GetBoolean(ac_OrdinalActive);
                        }
                        int ac_OrdinalCreatedBy = reader.GetOrdinal("CreatedBy");
                        if (!reader.IsDBNull(ac_OrdinalCreatedBy))
                        {
                            newInstrumentWorkflow.CreatedBy = reader.GetString(ac_OrdinalCreatedBy);
                        }
                        int ac_OrdinalCreatedOn = reader.GetOrdinal("CreatedOn");
                        if (!reader.IsDBNull(ac_OrdinalCreatedOn))
                        {
                            // GetDateTime needs a date/time column. Both audit dates are copied
                            // only when present in the row.
                            newInstrumentWorkflow.CreatedOn = reader.GetDateTime(ac_OrdinalCreatedOn);
                        }
                        int ac_OrdinalFileParserID = reader.GetOrdinal("FileParserID");
                        if (!reader.IsDBNull(ac_OrdinalFileParserID))
                        {
                            newInstrumentWorkflow.FileParserID = reader.GetInt32(ac_OrdinalFileParserID);
                        }
                        int ac_OrdinalFlags = reader.GetOrdinal("Flags");
                        if (!reader.IsDBNull(ac_OrdinalFlags))
                        {
                            newInstrumentWorkflow.Flags = reader.GetInt32(ac_OrdinalFlags);
                        }
                        int ac_OrdinalInstrumentID = reader.GetOrdinal("InstrumentID");
                        if (!reader.IsDBNull(ac_OrdinalInstrumentID))
                        {
                            newInstrumentWorkflow.InstrumentID = reader.GetInt32(ac_OrdinalInstrumentID);
                        }
                        int ac_OrdinalInstrumentWorkflowDescription = reader.GetOrdinal("InstrumentWorkflowDescription");
                        if (!reader.IsDBNull(ac_OrdinalInstrumentWorkflowDescription))
                        {
                            newInstrumentWorkflow.InstrumentWorkflowDescription = reader.GetString(ac_OrdinalInstrumentWorkflowDescription);
                        }
                        int ac_OrdinalInstrumentWorkFlowID = reader.GetOrdinal("InstrumentWorkFlowID");
                        // The name is spelled InstrumentWorkFlowID with a capital F, as in the
                        // property; changing the spelling on either side breaks the lookup.
                        if (!reader.IsDBNull(ac_OrdinalInstrumentWorkFlowID))
                        {
                            newInstrumentWorkflow.InstrumentWorkFlowID = reader.GetInt32(ac_OrdinalInstrumentWorkFlowID);
                        }
                        int ac_OrdinalInstrumentWorkflowManagerID = reader.GetOrdinal("InstrumentWorkflowManagerID");
                        if (!reader.IsDBNull(ac_OrdinalInstrumentWorkflowManagerID))
                        {
                            newInstrumentWorkflow.InstrumentWorkflowManagerID = reader.GetInt32(ac_OrdinalInstrumentWorkflowManagerID);
                        }
                        int ac_OrdinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
                        if (!reader.IsDBNull(ac_OrdinalLastUpdatedBy))
                        {
                            newInstrumentWorkflow.LastUpdatedBy = reader.GetString(ac_OrdinalLastUpdatedBy);
                        }
                        int ac_OrdinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
                        if (!reader.IsDBNull(ac_OrdinalLastUpdatedOn))
                        {
                            newInstrumentWorkflow.LastUpdatedOn = reader.GetDateTime(ac_OrdinalLastUpdatedOn);
                        }
                        int ac_OrdinalLocationID = reader.GetOrdinal("LocationID");
                        if (!reader.IsDBNull(ac_OrdinalLocationID))
                        {
                            newInstrumentWorkflow.LocationID = reader.GetInt32(ac_OrdinalLocationID);
                        }
                        // The object is returned with only the non-NULL columns copied onto it.
                        return newInstrumentWorkflow;
        }
    }
}
