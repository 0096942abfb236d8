/*
 * Builds one ObjectDataHistory from the current row of the search result; the repository's
 * GetObjectDataHistorySearch pairs it with GetObjectDataHistorySearchSelectionFactory. Each column
 * is found by name and copied only when it is not SQL NULL. It differs from
 * ProcessManyObjectDataHistoryXMLFactory by reading RCount and not ActionRequired.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetObjectDataHistorySearchFactory : IDomainObjectFactory<ObjectDataHistory>
    {
        public ObjectDataHistory Construct(IDataReader reader)
        {
            ObjectDataHistory objectDataHistory = new ObjectDataHistory();

            // RCount is read from every row, so the search procedure must return it as a 32-bit
            // integer column next to the entity columns. If it is missing, GetOrdinal throws
            // before any field is set.
            int RCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(RCount)) objectDataHistory.RCount = reader.GetInt32(RCount);

            int ObjectDataHistoryID = reader.GetOrdinal("ObjectDataHistoryID");
            // GetInt64 and GetInt32 do not convert, so the ID must come back as a 64-bit integer,
            // and FieldDataType and Flags as 32-bit integers.
            if (!reader.IsDBNull(ObjectDataHistoryID)) objectDataHistory.ObjectDataHistoryID = reader.GetInt64(ObjectDataHistoryID);

            int BelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(BelongsTo)) objectDataHistory.BelongsTo = reader.GetString(BelongsTo);

            int RecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(RecordID)) objectDataHistory.RecordID = reader.GetString(RecordID);

            int FieldName = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(FieldName)) objectDataHistory.FieldName = reader.GetString(FieldName);

            int FieldDataType = reader.GetOrdinal("FieldDataType");
            if (!reader.IsDBNull(FieldDataType)) objectDataHistory.FieldDataType = reader.GetInt32(FieldDataType);

            int FieldValue = reader.GetOrdinal("FieldValue");
            if (!reader.IsDBNull(FieldValue)) objectDataHistory.FieldValue = reader.GetString(FieldValue);

            int Reason = reader.GetOrdinal("Reason");
            if (!reader.IsDBNull(Reason)) objectDataHistory.Reason = reader.GetString(Reason);

            int Flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(Flags)) objectDataHistory.Flags = reader.GetInt32(Flags);

            int CreatedFrom = reader.GetOrdinal("CreatedFrom");
            if (!reader.IsDBNull(CreatedFrom)) objectDataHistory.CreatedFrom = reader.GetString(CreatedFrom);

            int CreatedOn = reader.GetOrdinal("CreatedOn");
            // A NULL CreatedOn is skipped, leaving the property as the new object holds it.
            if (!reader.IsDBNull(CreatedOn)) objectDataHistory.CreatedOn = reader.GetDateTime(CreatedOn);

            int CreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedBy)) objectDataHistory.CreatedBy = reader.GetString(CreatedBy);

            return objectDataHistory;
        }

    }
}
