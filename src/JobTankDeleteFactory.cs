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
    /// Defines method(s) to construct a typed DbCommand for deleting JobTank
    /// entities from the database. This class cannot be inherited.
    /// </summary>
    internal sealed class JobTankDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Methods

        /// <summary>
        /// Constructs a DbCommand for deleting
        /// JobTank entities from the database.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, Int64 JobTankID)
        {
            DbCommand dbCommand;
            
            // The procedure name must match the database; the command is only run by the caller.
            dbCommand = db.GetStoredProcCommand("DeleteJobTank");

            // Only the tank key is sent, so what is removed for a given JobTankID is decided by
            // the procedure.
            db.AddInParameter(dbCommand, "JobTankID", DbType.Int64, JobTankID);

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
                // This must match the parameter name added above.
                case "JobTankID":
                    return "JobTankID";

                default:
                    // Any other name throws, with the name passed to the exception as its
                    // parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
