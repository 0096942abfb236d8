using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed class GetJobNormaliseSetByJobNormaliseSetIDSelectionFactory implements the interface ISelectionFactory.
    /// ISelectionFactory inherits from IDbToBusinessEntityNameMapper.
    /// ISelectionFactory has one method: ConstructSelectCommand.
    /// </summary>
    internal sealed class GetJobNormaliseSetByJobNormaliseSetIDSelectionFactory
        : ISelectionFactory<int>
    {

        #region ISelectionFactory Members
        /// <summary>
        /// Method ConstructSelectCommand.
        /// Parameters: Database, JobNormaliseSet id.
        /// Converts a command valid for the Repository of
        /// Selection Factory (inside the DAL) from a user generated.
        /// After the conversion is completed,
        /// returns the respective DbCommand object.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int jobNormaliseSetID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetJobNormaliseSetByJobNormaliseSetID");

            // The lowercase "jobNormaliseSetID" must match the name checked in the mapper below.
            db.AddInParameter(cmd, "jobNormaliseSetID", DbType.Int32, jobNormaliseSetID);

            return cmd;
        }

        /// <summary>
        /// Method MapDbParameterToBusinessEntityProperty.
        /// Parameters: parameter description in the data access command.
        /// Returns the message related to the parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "jobNormaliseSetID")
            {
                // The returned name keeps the parameter's lowercase spelling rather than a
                // property-cased one.
                return "jobNormaliseSetID";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }

}
