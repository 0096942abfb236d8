/*
 * Turns a GetAuditSearchIdentity into a GetAuditSearch stored-procedure command by adding one
 * input parameter for each identity property, eleven in all. The name mapper lets a validation
 * error raised by the procedure be reported against the identity's field name.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAuditSearchSelectionFactory : ISelectionFactory<GetAuditSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetAuditSearchIdentity> Members
        /// <summary>
        /// Unlike the batch-object factories, this method does not check for null before adding
        /// each parameter. Every nullable or string value is passed to the same AddInParameter
        /// overload exactly as it is.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetAuditSearchIdentity domainObject)
        {
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetAuditSearch");
            // auditTypeID and locationID are added as 32-bit while auditDetailID and jobID are
            // 64-bit, matching the identity's nullable int and long properties.
            db.AddInParameter(storedProcCommand, "auditTypeID", DbType.Int32, domainObject.AuditTypeID);
            db.AddInParameter(storedProcCommand, "auditTypeName", DbType.String, domainObject.AuditTypeName);
            db.AddInParameter(storedProcCommand, "description", DbType.String, domainObject.Description);
            db.AddInParameter(storedProcCommand, "auditDetailID", DbType.Int64, domainObject.AuditDetailID);
            db.AddInParameter(storedProcCommand, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(storedProcCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(storedProcCommand, "auditDescription", DbType.String, domainObject.AuditDescription);
            db.AddInParameter(storedProcCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(storedProcCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(storedProcCommand, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(storedProcCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            return storedProcCommand;
        }
        /// <summary>
        /// Every known name is returned unchanged except 'locationID', which comes back as
        /// 'LocationID'; for example, 'pageSize' stays 'pageSize'. An unknown name throws
        /// ArgumentException with that name as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "auditDescription": return "auditDescription";
                case "auditDetailID": return "auditDetailID";
                case "auditTypeID": return "auditTypeID";
                case "auditTypeName": return "auditTypeName";
                case "belongsTo": return "belongsTo";
                case "currentPage": return "currentPage";
                case "description": return "description";
                case "jobID": return "jobID";
                case "locationID": return "LocationID";
                case "pageSize": return "pageSize";
                case "sortBy": return "sortBy";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
