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
    internal sealed class GetJobTankByJobTankIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Methods

        /// <summary>
        /// Constructs a DbCommand for selecting
        /// JobTank entities from the database.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, Int64 JobTankID)
        {
            DbCommand dbCommand;
            
            // The name must match the stored procedure in the database, since it is only resolved
            // when the command runs.
            dbCommand = db.GetStoredProcCommand("GetJobTankByJobTankID");

            // The parameter name and Int64 type must agree with the procedure, and the value is
            // the single tank key to fetch.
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
                // This must keep matching the parameter name added above.
                case "JobTankID":
                    return "JobTankID";

                default:
                    // Any other name throws, with the unknown name passed to the exception as its
                    // parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
