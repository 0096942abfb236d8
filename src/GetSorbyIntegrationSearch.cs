//#region Namespaces

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Bravenor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;

//#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps one row of the search result onto a SorbyIntegration. Before the fifteen columns the
    /// other SorbyIntegration readers use, it reads RCount, so the search procedure's result must
    /// carry that column or GetOrdinal throws.
    /// </summary>
    internal class GetSorbyIntegrationSearchFactory : IDomainObjectFactory<SorbyIntegration>
    {
        /// <summary>
        /// Reads only the reader's current row; callers drive Read and dispose the reader. Ordinals
        /// are resolved on every call, so once per row.
        /// </summary>
        public SorbyIntegration Construct(IDataReader reader)
        {
            SorbyIntegration sorbyIntegration = new SorbyIntegration();

            int ordinalRCount = reader.GetOrdinal("RCount");
            // Each NULL column is skipped, leaving the property at the SorbyIntegration default.
            // RCount is read as 32-bit, and the typed getters do not convert, so its column must
            // be an int.
            if (!reader.IsDBNull(ordinalRCount))
                sorbyIntegration.RCount = reader.GetInt32(ordinalRCount);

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
            // ID is 32-bit, while SorbyIntegrationID and ResultID are 64-bit; a getter that
            // mismatches the column type fails with a cast error.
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

            // Read through the GetDataValue<string> helper by name, rather than with the
            // ordinal-and-IsDBNull pattern used above.
            sorbyIntegration.SourceSystemResponse = reader.GetDataValue<string>("SourceSystemResponse");

            return sorbyIntegration;
        }
    }

    // An identity class needed to ensure that the parameters are correctly passed across through the factory object.
    internal class GetSorbyIntegrationSearchIdentity
    {
        /// <summary>
        /// Copies every argument straight into the matching property, with no validation or
        /// defaulting, so any filter may be null and nothing here limits CurrentPage, PageSize or
        /// SortBy. The filters cover most SorbyIntegration columns but not ObjectXML, ID, ResultID
        /// or SourceSystemResponse.
        /// </summary>
        public GetSorbyIntegrationSearchIdentity(long? sorbyIntegrationID, DateTime? dateTime, string action, string type, bool? isIntegrated, string belongsTo, string recordID, string responseMessage, int? flags, string processedBy, DateTime? processedOn, int? currentPage, int? pageSize, string sortBy)
        {
            SorbyIntegrationID = sorbyIntegrationID;
            DateTime = dateTime;
            Action = action;
            Type = type;
            IsIntegrated = isIntegrated;
            BelongsTo = belongsTo;
            RecordID = recordID;
            ResponseMessage = responseMessage;
            Flags = flags;
            ProcessedBy = processedBy;
            ProcessedOn = processedOn;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Every property is publicly settable, so the values sent to the database are whatever the
        /// properties hold when ConstructSelectCommand runs, not necessarily what the constructor
        /// received.
        /// </summary>
        public long? SorbyIntegrationID
        {
            get;
            set;
        }
        public DateTime? DateTime
        {
            get;
            set;
        }
        public string Action
        {
            get;
            set;
        }
        public string Type
        {
            get;
            set;
        }
        public bool? IsIntegrated
        {
            get;
            set;
        }
        public string BelongsTo
        {
            get;
            set;
        }
        public string RecordID
        {
            get;
            set;
        }
        public string ResponseMessage
        {
            get;
            set;
        }
        public int? Flags
        {
            get;
            set;
        }
        public string ProcessedBy
        {
            get;
            set;
        }
        public DateTime? ProcessedOn
        {
            get;
            set;
        }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are handed to the procedure unchanged, like the
        /// filters; how they are interpreted, including when null, is decided by the procedure and
        /// not here.
        /// </summary>
        public int? CurrentPage
        {
            get;
            set;
        }
        public int? PageSize
        {
            get;
            set;
        }
        public string SortBy
        {
            get;
            set;
        }
    }

    // I use an identity object to ensure that I properly pass back all the required arguments.
    internal sealed class GetSorbyIntegrationSearchSelectionFactory : ISelectionFactory<GetSorbyIntegrationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetSorbyIntegrationSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Binds all fourteen identity properties as typed input parameters and returns the command
        /// unexecuted. Each value, null included, goes straight to AddInParameter, without the null
        /// branch that SorbyIntegrationServiceUpdateFactory uses.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSorbyIntegrationSearchIdentity domainObject)
        {
            var storedProcCommand = db.GetStoredProcCommand("GetSorbyIntegrationSearch");

            // Parameter names are lower camel case, unlike the identity's properties.
            // MapDbParameterToBusinessEntityProperty must list each of them for the name mapping
            // to work.
            db.AddInParameter(storedProcCommand, "sorbyIntegrationID", DbType.Int64, domainObject.SorbyIntegrationID);
            db.AddInParameter(storedProcCommand, "dateTime", DbType.DateTime, domainObject.DateTime);
            db.AddInParameter(storedProcCommand, "action", DbType.String, domainObject.Action);
            db.AddInParameter(storedProcCommand, "type", DbType.String, domainObject.Type);
            db.AddInParameter(storedProcCommand, "isIntegrated", DbType.Boolean, domainObject.IsIntegrated);
            db.AddInParameter(storedProcCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(storedProcCommand, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(storedProcCommand, "responseMessage", DbType.String, domainObject.ResponseMessage);
            db.AddInParameter(storedProcCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(storedProcCommand, "processedBy", DbType.String, domainObject.ProcessedBy);
            db.AddInParameter(storedProcCommand, "processedOn", DbType.DateTime, domainObject.ProcessedOn);
            // CurrentPage and PageSize are bound as 32-bit integers and SortBy as a string; none
            // of them is range-checked or whitelisted here.
            db.AddInParameter(storedProcCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(storedProcCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(storedProcCommand, "sortBy", DbType.String, domainObject.SortBy);

            return storedProcCommand;
        }

        /// <summary>
        /// Translates each of the fourteen lower-camel parameter names used in
        /// ConstructSelectCommand back to the identity's property name, for example "processedOn"
        /// to "ProcessedOn". String switch matching is case-sensitive, so "ProcessedOn" itself
        /// falls through and throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sorbyIntegrationID": return "SorbyIntegrationID";
                case "dateTime": return "DateTime";
                case "action": return "Action";
                case "type": return "Type";
                case "isIntegrated": return "IsIntegrated";
                case "belongsTo": return "BelongsTo";
                case "recordID": return "RecordID";
                case "responseMessage": return "ResponseMessage";
                case "flags": return "Flags";
                case "processedBy": return "ProcessedBy";
                case "processedOn": return "ProcessedOn";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
            }
            // Reached for any unlisted name, including null. The name becomes the exception's
            // ParamName, and the message comes from GenericResources.InvalidParameterName.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
