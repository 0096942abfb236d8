using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetJobStorageRegimeByIDSelectionFactory provides a simple SELECT ... statement for one primary key.
    /// </summary>
    internal sealed class GetJobStorageRegimeByIDSelectionFactory : ISelectionFactory<int>
    {
        #region Methods

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">Database containing the command to get a ProcedureCommand</param>
        /// <param name="jobStorageID">JobStorageRegimeID filter in the 'WHERE' clause of the 'SELECT' statement.</param>
        /// <returns>Db Command containing the select statement</returns>
        public DbCommand ConstructSelectCommand(Database db, int jobStorageID)
        {
            // Looks up a single storage regime by its integer key.
            var command = db.GetStoredProcCommand("GetJobStorageRegimeByJobStorageRegimeID");
            // The name is given with an "@" prefix, unlike the other factories.
            db.AddInParameter(command, "@JobStorageRegimeID", DbType.Int32, jobStorageID);
            return command;
        }

        /// <summary>
        /// Maps the Int32 Entity to it's respective Database parameter name
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>DB Parameter's Respective Property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "JobStorageRegimeID":
                    return "jobStorageRegimeID";

                default:
                    // Unknown names throw ArgumentException, with the resource text as the message
                    // and the name as the parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion Methods
    }
}
