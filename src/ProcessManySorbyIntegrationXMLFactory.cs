/*
 * Runs the ProcessManySorbyIntegrationXML stored procedure with a single XML string and turns rows
 * of its result into SorbyIntegration objects. The selection factory builds the command with one
 * String parameter named XML and returns it unexecuted. The domain object factory then maps
 * whatever row the reader is currently on, including an ActionRequired column that the other
 * SorbyIntegration readers here do not read. Outside code connects the two through
 * ISelectionFactory<String> and IDomainObjectFactory<SorbyIntegration>: it builds the command
 * first, executes it, and then calls Construct against the resulting reader.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data;
using System.ServiceModel;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManySorbyIntegrationXMLFactory : IDomainObjectFactory<SorbyIntegration>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Reads only the reader's current row. GetOrdinal throws for any absent column, so the
        /// result must include ActionRequired as well as the fifteen shared columns. NULL columns
        /// are skipped, leaving the constructed defaults in place.
        /// </summary>
        public SorbyIntegration Construct(IDataReader reader)
        {
            SorbyIntegration sorbyIntegration = new SorbyIntegration();

            int ordinalSorbyIntegrationID = reader.GetOrdinal("SorbyIntegrationID");
            if (!reader.IsDBNull(ordinalSorbyIntegrationID))
                sorbyIntegration.SorbyIntegrationID = reader.GetInt64(ordinalSorbyIntegrationID);

            int ordinalDateTime = reader.GetOrdinal("DateTime");
            if (!reader.IsDBNull(ordinalDateTime))
                sorbyIntegration.DateTime = reader.GetDateTime(ordinalDateTime);

            int ordinalAction = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(ordinalAction))
                sorbyIntegration.Action = reader.GetString(ordinalAction);

            int ordinalType = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(ordinalType))
                sorbyIntegration.Type = reader.GetString(ordinalType);

            int ordinalObjectXML = reader.GetOrdinal("ObjectXML");
            if (!reader.IsDBNull(ordinalObjectXML))
                sorbyIntegration.ObjectXML = reader.GetString(ordinalObjectXML);

            int ordinalIsIntegrated = reader.GetOrdinal("IsIntegrated");
            if (!reader.IsDBNull(ordinalIsIntegrated))
                sorbyIntegration.IsIntegrated = reader.GetBoolean(ordinalIsIntegrated);

            int ordinalID = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(ordinalID))
                sorbyIntegration.ID = reader.GetInt32(ordinalID);

            int ordinalResultID = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ordinalResultID))
                sorbyIntegration.ResultID = reader.GetInt64(ordinalResultID);

            int ordinalBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinalBelongsTo))
                sorbyIntegration.BelongsTo = reader.GetString(ordinalBelongsTo);

            int ordinalRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinalRecordID))
                sorbyIntegration.RecordID = reader.GetString(ordinalRecordID);

            int ordinalResponseMessage = reader.GetOrdinal("ResponseMessage");
            if (!reader.IsDBNull(ordinalResponseMessage))
                sorbyIntegration.ResponseMessage = reader.GetString(ordinalResponseMessage);

            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
                sorbyIntegration.Flags = reader.GetInt32(ordinalFlags);

            int ordinalProcessedBy = reader.GetOrdinal("ProcessedBy");
            if (!reader.IsDBNull(ordinalProcessedBy))
                sorbyIntegration.ProcessedBy = reader.GetString(ordinalProcessedBy);

            int ordinalProcessedOn = reader.GetOrdinal("ProcessedOn");
            if (!reader.IsDBNull(ordinalProcessedOn))
                sorbyIntegration.ProcessedOn = reader.GetDateTime(ordinalProcessedOn);

            // Among the SorbyIntegration readers here, only this factory reads ActionRequired; a
            // NULL value leaves the property at its default.
            int ordinalActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinalActionRequired))
                sorbyIntegration.ActionRequired = reader.GetString(ordinalActionRequired);

            // Read through the GetDataValue<string> helper by name, instead of with the
            // ordinal-and-IsDBNull pattern used above.
            sorbyIntegration.SourceSystemResponse = reader.GetDataValue<string>("SourceSystemResponse");

            return sorbyIntegration;
        }

        #endregion
    }

    /// <summary>
    /// Implements ISelectionFactory&lt;String&gt;, so the whole input to the procedure is the one
    /// string the caller supplies.
    /// </summary>
    internal sealed class ProcessManySorbyIntegrationXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        public ProcessManySorbyIntegrationXMLSelectionFactory()
        {
        }

        /// <summary>
        /// The string is bound unchanged as a String parameter named XML. Nothing here checks that
        /// it is non-null, non-empty or well-formed XML; that is left to the procedure.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            var storedProcCommand = db.GetStoredProcCommand("ProcessManySorbyIntegrationXML");

            db.AddInParameter(storedProcCommand, "XML", DbType.String, itemXML);

            return storedProcCommand;
        }

        /// <summary>
        /// Only "XML" maps, to the same name, and the comparison is case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
                return "XML";

            // Unlike the other mappers here, this one makes the parameter name the exception's
            // message and sets neither a ParamName nor the GenericResources text.
            throw new ArgumentException(dbParameter);
        }
    }
}
