using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Constructs a DbCommand for use in database queries using JobElementFactorsSearchIdentity information.
    /// </summary>
    internal sealed class GetJobElementFactorsSearchSelectionFactory : ISelectionFactory<GetJobElementFactorsSearchIdentity>, IDbToBusinessEntityNameMapper {

        /// <summary>
        /// Builds a database command object for the GetJobElementFactorsSearch stored procedure based on a GetJobElementFactorsSearchIdentity.
        /// </summary>
        /// <param name="db">database object on which to base the database command.</param>
        /// <param name="domainObject">GetJobElementFactorsSearchIdentity object from which to retreive parameter values</param>
        /// <returns>the database command based upon the GetJobElementFactorsSearch stored procedure and supplied GetJobElementFactorsSearchIdentity object.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetJobElementFactorsSearchIdentity domainObject) {
            // Only the six filter fields become parameters; paging and sorting values on the
            // identity are not sent.
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobElementFactorsSearch");
            db.AddInParameter(dbCommand, "jobElementFactorsID", DbType.Int32, domainObject.JobElementFactorsID);
            // JobID is a long on the identity but is sent as Int32 here; a value beyond the Int32
            // range cannot be carried by this parameter type.
            db.AddInParameter(dbCommand, "jobID", DbType.Int32, domainObject.JobID);
            db.AddInParameter(dbCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(dbCommand, "appliedFactor", DbType.Decimal, domainObject.AppliedFactor);
            db.AddInParameter(dbCommand, "type", DbType.String, domainObject.Type);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);

            return dbCommand;
        }

        /// <summary>
        /// Map Db paramter names to Dal Entity property names.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns>Dal Entity property names</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // Translates a parameter name from a database validation message into the property
            // name shown to callers; names outside the six search parameters throw
            // ArgumentException.
            switch (dbParameter) {
                case "jobElementFactorsID":
                    return "JobElementFactorsID";
                case "jobID":
                    return "JobID";
                case "elementSymbol":
                    return "ElementSymbol";
                case "appliedFactor":
                    return "AppliedFactor";
                case "type":
                    return "Type";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
