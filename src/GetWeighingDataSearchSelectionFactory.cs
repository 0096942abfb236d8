/*
 * Carries the filters, page request and sort key for a weighing-data search, and builds the
 * GetWeighingDataSearch stored-procedure command from them with one parameter per property. Values
 * go in as given, nulls included, so the procedure decides how a null filter or the flags and
 * operator pair is interpreted. The mapper turns procedure parameter names back into property
 * names for validation errors.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// The constructor copies the eight arguments without validation; all except UserName and
    /// SortBy are nullable value types.
    /// </summary>
    internal class GetWeighingDataSearchIdentity
    {
        public GetWeighingDataSearchIdentity(
            System.Int64? jobID,
			System.Int32? locationID,
			System.Int32? flags,
			System.Int32? flagsOperator,
			System.String userName,
			System.Int32? currentPage,
			System.Int32? pageSize,
			System.String sortBy)
        {
            JobID = jobID;
            LocationID = locationID;
            Flags = flags;
            FlagsOperator = flagsOperator;
            UserName = userName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public System.Int64? JobID { get; set; }

        public System.Int32? LocationID { get; set; }

        public System.Int32? Flags { get; set; }

        public System.Int32? FlagsOperator { get; set; }

        public System.String UserName { get; set; }

        public System.Int32? CurrentPage { get; set; }

        public System.Int32? PageSize { get; set; }

        public System.String SortBy { get; set; }
    }

    internal sealed class GetWeighingDataSearchSelectionFactory : BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<GetWeighingDataSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetWeighingDataSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetWeighingDataSearch");

            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            // Flags and FlagsOperator are sent side by side as plain integers; no combination of
            // them is checked here.
            db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "flagsOperator", System.Data.DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(cmd, "userName", System.Data.DbType.String, domainObject.UserName);
            db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);

            return cmd;
        }

        /// <summary>
        /// Only userName changes case, becoming UserName; the other listed names come back as
        /// given. flags and flagsOperator are not listed, so a name of either makes this method
        /// throw ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobID": 
                {
                    return "jobID";
                }

                case "locationID": 
                {
                    return "locationID";
                }

                case "userName": 
                {
                    return "UserName";
                }

                case "currentPage": 
                {
                    return "currentPage";
                }

                case "pageSize": 
                {
                    return "pageSize";
                }

                case "sortBy": 
                {
                    return "sortBy";
                }
            }

            // The message is the InvalidParameterName resource text, and the unrecognised name is
            // carried in ParamName.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
