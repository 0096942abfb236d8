/*
 * Builds the GetInboundMessageSearch stored-procedure command from a search identity, adding one
 * input parameter per identity property, and maps those camel-case parameter names back to the
 * PascalCase property names. Both methods list the same sixteen names. Adding a filter therefore
 * means updating the identity class, the parameter list and the switch together, or the mapper
 * will throw for the new name.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common;
    using System.Data;
    
    
    internal sealed class GetInboundMessageSearchSelectionFactory : ISelectionFactory<GetInboundMessageSearchIdentity>, IDbToBusinessEntityNameMapper {
        
        /// <summary>
        /// The identity must not be null, since every property is read from it. Unlike the insert
        /// factory, values are passed as they are with no null branch, so an unset filter goes in
        /// as a null parameter value.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetInboundMessageSearchIdentity domainObject) {
            DbCommand command = db.GetStoredProcCommand("GetInboundMessageSearch");
            // Parameter names are camel case and must match those the stored procedure declares.
            // The switch below expects exactly this casing.
            db.AddInParameter(command, "inboundMessageID", DbType.Int64, domainObject.InboundMessageID);
            db.AddInParameter(command, "sourceSystem", DbType.String, domainObject.SourceSystem);
            db.AddInParameter(command, "destinationSystem", DbType.String, domainObject.DestinationSystem);
            db.AddInParameter(command, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(command, "keyID", DbType.Int64, domainObject.KeyID);
            db.AddInParameter(command, "messageType", DbType.String, domainObject.MessageType);
            db.AddInParameter(command, "isProcessed", DbType.Boolean, domainObject.IsProcessed);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(command, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            db.AddInParameter(command, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            // Paging and sort values are added after the filters, and the mapper treats them like
            // any filter name.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // The switch is case-sensitive. For example, "jobID" maps to "JobID", but "JobID" or
            // "JobId" matches no case and falls through to the throw.
            switch (dbParameter) {
                case "inboundMessageID":
                    return "InboundMessageID";
                case "sourceSystem":
                    return "SourceSystem";
                case "destinationSystem":
                    return "DestinationSystem";
                case "jobID":
                    return "JobID";
                case "keyID":
                    return "KeyID";
                case "messageType":
                    return "MessageType";
                case "isProcessed":
                    return "IsProcessed";
                case "locationID":
                    return "LocationID";
                case "active":
                    return "Active";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }
            // Any name not listed above ends here. The exception message comes from a resource
            // string, and the unmatched name is reported as the parameter name.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
