using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Select Command Factory class.
    /// </summary>
    internal sealed class GetJobResultExportsSearchSelectionFactory : ISelectionFactory<GetJobResultExportsSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionCommandFactory Members

        /// <summary>
        /// Construct a database command.
        /// </summary>
        /// <param name="db">Instance to be used to create the database command object.</param>
        /// <param name="domainObject">Domain object id used in search.</param>
        /// <returns>A database command.</returns>
        /// <seealso cref="ISelectionFactory{List{BusinessEntity}}.ConstructSelectCommand"/>
        public DbCommand ConstructSelectCommand(Database db, GetJobResultExportsSearchIdentity domainObject)
        {
            // Parameters are added by name, so their order here does not need to follow the
            // procedure's declaration order.
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobResultExportsSearch"); //SPNAME
            db.AddInParameter(dbCommand, "jobResultExportsID", DbType.Int32, domainObject.JobResultExportsID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            // JobID is sent as Int64 to match the long type used on the entity and in the
            // identity.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(dbCommand, "transmissionTypeFlag", DbType.Int32, domainObject.TransmissionTypeFlag);
            db.AddInParameter(dbCommand, "exportFileType", DbType.String, domainObject.ExportFileType);
            // A null Active or IsSent is handed to AddInParameter as a null boolean rather than
            // DBNull.Value.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "isSent", DbType.Boolean, domainObject.IsSent);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // SortBy is sent as a typed string parameter, not joined into SQL text here.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Maps parameter names used in a database calls to properties of business entity class(es).
        /// </summary>
        /// <param name="dbParameter">DB parameter to map to business entity property</param>
        /// <returns>Business entity property that corresponds to the DB parameter.</returns>
        /// <seealso cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // isSent has no case here, so a validation error the procedure raises for it falls to
            // the default branch and throws ArgumentException.
            switch (dbParameter)
            {
                case "jobResultExportsID":
                    return "JobResultExportsID";
                case "locationID":
                    return "LocationID";
                case "jobID":
                    return "JobID";
                case "clientID":
                    return "ClientID";
                case "transmissionTypeFlag":
                    return "TransmissionTypeFlag";
                case "exportFileType":
                    return "ExportFileType";
                case "active":
                    return "Active";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any name not listed above throws instead of being mapped.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
