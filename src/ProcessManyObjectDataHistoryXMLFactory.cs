/*
 * Builds one ObjectDataHistory from the current row of the ProcessManyObjectDataHistoryXML stored
 * procedure's result; the repository's ProcessManyObjectDataHistoryXML pairs it with
 * ProcessManyObjectDataHistoryXMLSelectionFactory. Each column is found by name and copied only
 * when it is not SQL NULL; otherwise the new object's value stays in place. It reads the entity
 * columns plus ActionRequired, which the search factory does not read.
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
    internal class ProcessManyObjectDataHistoryXMLFactory : IDomainObjectFactory<ObjectDataHistory>
    {
        public ObjectDataHistory Construct(System.Data.IDataReader reader)
        {
            ObjectDataHistory objectDataHistory = new ObjectDataHistory();
            // GetOrdinal throws if a column is absent, so the procedure's result must include
            // every column read here, ActionRequired among them.
            int ObjectDataHistoryID = reader.GetOrdinal("ObjectDataHistoryID");
            if (!reader.IsDBNull(ObjectDataHistoryID)) objectDataHistory.ObjectDataHistoryID = reader.GetInt64(ObjectDataHistoryID);

            int BelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(BelongsTo)) objectDataHistory.BelongsTo = reader.GetString(BelongsTo);

            int RecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(RecordID)) objectDataHistory.RecordID = reader.GetString(RecordID);

            int FieldName = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(FieldName)) objectDataHistory.FieldName = reader.GetString(FieldName);

            // The typed getters do not convert, so FieldDataType and Flags must come back as
            // 32-bit integers and the ID as a 64-bit integer.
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
            if (!reader.IsDBNull(CreatedOn)) objectDataHistory.CreatedOn = reader.GetDateTime(CreatedOn);

            int CreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedBy)) objectDataHistory.CreatedBy = reader.GetString(CreatedBy);

            // ActionRequired is read as a string; a NULL value leaves the property as the
            // ObjectDataHistory constructor set it.
            int ActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ActionRequired)) objectDataHistory.ActionRequired = reader.GetString(ActionRequired);

            return objectDataHistory;
        }

    }
}
