/*
 * Builds the GetJobLocationSearch stored-procedure command from a search identity, and maps that
 * procedure's parameter names back to entity property names.
 * JobLocationRepository.GetJobLocationSearch packs its fourteen filter and paging arguments into a
 * GetJobLocationSearchIdentity. It then hands that identity, with a new instance of this class, to
 * Find. If a SqlException is raised, the same instance goes to HandleSqlException, which passes
 * the mapper the text before the first colon of a validation message.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The get job location search selection factory.
    /// </summary>
    internal sealed class GetJobLocationSearchSelectionFactory : ISelectionFactory<GetJobLocationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="domainObject">The domain object.</param>
        /// <returns>A db command.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetJobLocationSearchIdentity domainObject)
        {
            // The parameter names added below are the keys that
            // MapDbParameterToBusinessEntityProperty accepts, so a parameter added or renamed here
            // needs a matching case there.
            DbCommand cmd = db.GetStoredProcCommand("GetJobLocationSearch");
            // Each value goes in as the identity holds it, with no null branch, unlike the insert
            // and update factories; jobID is declared Int64 to match the long? taken by the
            // repository.
            db.AddInParameter(cmd, "jobLocationID", DbType.Int32, domainObject.JobLocationID);
            db.AddInParameter(cmd, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "type", DbType.String, domainObject.Type);
            db.AddInParameter(cmd, "productionListPriority", DbType.Int32, domainObject.ProductionListPriority);
            db.AddInParameter(cmd, "productionListCTAT", DbType.Int32, domainObject.ProductionListCTAT);
            db.AddInParameter(cmd, "productionListEFD", DbType.Int32, domainObject.ProductionListEFD);
            db.AddInParameter(cmd, "dispatchedOn", DbType.DateTime, domainObject.DispatchedOn);
            db.AddInParameter(cmd, "dispatchedBy", DbType.String, domainObject.DispatchedBy);
            db.AddInParameter(cmd, "receivedOn", DbType.DateTime, domainObject.ReceivedOn);
            db.AddInParameter(cmd, "receivedBy", DbType.String, domainObject.ReceivedBy);
            // currentPage, pageSize and sortBy carry paging and ordering rather than filters, and
            // the command only forwards them to the stored procedure.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// Maps the database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>The name of the mapped Business Entity property.</returns>
        /// <exception cref="System.ArgumentException">The <paramref name="dbParameter" /> does not exist
        /// in the underlying data store.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The string switch compares exactly and case-sensitively, so only the camel-case
            // names used in ConstructSelectCommand match; for example "sortBy" gives "SortBy",
            // while "SortBy" falls to the default.
            switch (dbParameter)
            {
                case "jobLocationID":
                    return "JobLocationID";
                case "jobID":
                    return "JobID";
                case "locationID":
                    return "LocationID";
                case "type":
                    return "Type";
                case "productionListPriority":
                    return "ProductionListPriority";
                case "productionListCTAT":
                    return "ProductionListCTAT";
                case "productionListEFD":
                    return "ProductionListEFD";
                case "dispatchedOn":
                    return "DispatchedOn";
                case "dispatchedBy":
                    return "DispatchedBy";
                case "receivedOn":
                    return "ReceivedOn";
                case "receivedBy":
                    return "ReceivedBy";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // The message text comes from GenericResources.InvalidParameterName, and the
                    // unmatched name is passed as the exception's ParamName rather than being
                    // formatted into the message.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
