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
    internal sealed class GetJobTankByJobIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Methods

        /// <summary>
        /// Constructs a DbCommand for selecting
        /// JobTank entities from the database.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, Int64 JobID)
        {
            DbCommand dbCommand;
            
            // The procedure name must match the database exactly, since the command is built by
            // name and is not checked until it runs.
            dbCommand = db.GetStoredProcCommand("GetJobTankByJobID");

            // The parameter name and type here must match the procedure's declaration; the value
            // passed in becomes the filter for the job.
            db.AddInParameter(dbCommand, "JobID", DbType.Int64, JobID);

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
                // The key is the parameter name added above, so renaming one without the other
                // makes the mapping throw.
                case "JobID":
                    return "JobID";

                default:
                    // Any name other than JobID is rejected, and the unknown name is passed to the
                    // exception as its parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
