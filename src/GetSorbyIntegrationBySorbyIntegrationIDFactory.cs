//#region Namespaces

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Bravenor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;

//#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Turns one row of a SorbyIntegration result into an entity. It reads the same fifteen columns
    /// with the same typed getters as GetAllFromSorbyIntegrationFactory, so a column added or
    /// retyped in the result is not picked up here unless this mapping changes too.
    /// </summary>
    internal sealed class GetSorbyIntegrationBySorbyIntegrationIDFactory : IDomainObjectFactory<SorbyIntegration>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Reads only the current row; advancing and closing the reader are left to the caller.
        /// Every column named below must exist in the result, because GetOrdinal throws for an
        /// unknown name even when the value would have been NULL.
        /// </summary>
        public SorbyIntegration Construct(IDataReader reader)
        {
            SorbyIntegration sorbyIntegration = new SorbyIntegration();

            int ordinalSorbyIntegrationID = reader.GetOrdinal("SorbyIntegrationID");
            // A NULL leaves the property at its constructed default instead of throwing from
            // GetInt64. The same guard precedes each typed read below.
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
            // GetBoolean performs no conversion, so the column must be a bit column; an integer
            // 0/1 column fails the cast instead of being converted.
            if (!reader.IsDBNull(ordinalIsIntegrated))
                sorbyIntegration.IsIntegrated = reader.GetBoolean(ordinalIsIntegrated);

            int ordinalID = reader.GetOrdinal("ID");
            // ID is 32-bit while SorbyIntegrationID and ResultID are 64-bit, so swapping getters
            // between them causes a cast error at read time.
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

            // SourceSystemResponse goes through the GetDataValue<string> helper by name, instead
            // of the explicit ordinal and IsDBNull check used for the other fourteen columns.
            sorbyIntegration.SourceSystemResponse = reader.GetDataValue<string>("SourceSystemResponse");

            return sorbyIntegration;
        }

        #endregion
    }
}
