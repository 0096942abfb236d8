using System;
using System.Data;
using System.Data.Common;
using System.Resources;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines method(s) to construct a typed DbCommand for selecting JobTank
    /// entities from the database. This class cannot be inherited.
    /// </summary>
    internal sealed class GetJobTankSearchSelectionFactory : ISelectionFactory<GetJobTankSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Methods

        /// <summary>
        /// Constructs a DbCommand for selecting
        /// JobTank entities from the database.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetJobTankSearchIdentity domainObject)
        {
            // The parameters below are added with lower-camel names, which must match the
            // procedure's declared parameters.
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobTankSearch");

            // A null nullable is passed as the parameter value, so leaving a filter unset relies
            // on how the procedure treats a NULL argument.
            db.AddInParameter(dbCommand, "jobTankID", DbType.Int64, domainObject.JobTankID);

            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);

            // The String values are sent with DbType.String, which is Unicode.
            db.AddInParameter(dbCommand, "fuelTankID", DbType.String, domainObject.FuelTankID);

            db.AddInParameter(dbCommand, "grade", DbType.Int32, domainObject.Grade);

            db.AddInParameter(dbCommand, "tankID", DbType.String, domainObject.TankID);

            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);

            // Paging is done in the procedure; this command only forwards the page number and
            // size.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);

            // The sort text is passed as a parameter value and is not built into the command text.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Returns the name of the JobTank property given the name of the corresponding
        /// database parameter. If the specified database parameter has no corresponding
        /// entity property, an ArgumentException will be thrown.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                // Each key must be the exact parameter name added above, case included, and maps
                // to the matching identity property.
                case "jobTankID":
                    return "JobTankID";

                case "jobID":
                    return "JobID";

                case "fuelTankID":
                    return "FuelTankID";

                case "grade":
                    return "Grade";

                case "tankID":
                    return "TankID";

                case "flags":
                    return "Flags";

                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";

                default:
                    // Any unlisted name, including a different casing, throws, with the name
                    // passed to the exception as its parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
