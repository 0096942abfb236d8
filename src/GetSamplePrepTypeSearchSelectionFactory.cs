using System;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary>
    /// An internal selection factory constructing a data access object for the purpose of 
    /// selecting BusinessEntity data from the database using the GetSamplePrepTypeSearch procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal sealed class GetSamplePrepTypeSearchSelectionFactory : ISelectionFactory<GetSamplePrepTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        
        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a DbCommand used for selecting data from the database
        /// </summary>
        /// 
        /// <param name="db">An Enterprise Library class encapsulating the database access logic.</param>
        /// 
        /// <param name="domainObject">The domain object to construct the command from</param>
        /// 
        /// <returns>An initialized DbCommand that can be used to select data from the database.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetSamplePrepTypeSearchIdentity domainObject)
        {
            // Every search parameter is always sent, even when it is null. FlagsOperator and
            // SamplePrepTypeOperator are held by the identity but are not passed to the procedure.
            DbCommand dbCommand;
            dbCommand = db.GetStoredProcCommand("GetSamplePrepTypeSearch");
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "samplePrepName", DbType.String, domainObject.SamplePrepName);
            // The value is read from the identity's LocationID property, which holds the
            // locationID passed in.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            // Paging values go to the procedure as given; this method does no range check, for
            // example on a zero or negative page size.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            // Active is a bool? but is sent as DbType.String, so the procedure gets the value
            // converted to text, or NULL.
            db.AddInParameter(dbCommand, "active", DbType.String, domainObject.Active);
            return dbCommand;
        }

        /// <summary>
        /// Maps the database parameter used in a given DbCommand to the corresponding business entity property.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names come back unchanged; only the seven parameters sent above are recognised.
            switch (dbParameter)
            {
                case "flags":
                    return "flags";
                case "samplePrepName":
                    return "samplePrepName";
                case "locationID":
                    return "locationID";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                case "active":
                    return "active";
                default:
                    // Unknown names throw ArgumentException with the generic
                    // invalid-parameter-name resource text, and the name goes in as the parameter
                    // name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
