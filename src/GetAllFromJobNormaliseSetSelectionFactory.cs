using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed class GetAllFromJobNormaliseSetSelectionFactory implements the interface ISelectionFactory.
    /// ISelectionFactory inherits from IDbToBusinessEntityNameMapper.
    /// ISelectionFactory has one method: ConstructSelectCommand.
    /// </summary>
    internal sealed class GetAllFromJobNormaliseSetSelectionFactory
        : ISelectionFactory<NullableIdentity>
    {

        #region ISelectionFactory Members

        /// <summary>
        /// Method ConstructSelectCommand.
        /// Parameters: Database, JobNormaliseSet object.
        /// Converts a command valid for the Repository of
        /// Selection Factory (inside the DAL) from a user generated.
        /// After the conversion is completed,
        /// returns the respective DbCommand object.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // No parameters are added; the NullableIdentity argument is ignored.
            DbCommand cmd = db.GetStoredProcCommand("GetAllFromJobNormaliseSet");

            return cmd;
        }

        /// <summary>
        /// Method MapDbParameterToBusinessEntityProperty.
        /// Parameters: parameter description in the data access command.
        /// Returns the message related to the parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This always throws, because the command has no parameters that could be named in an
            // error.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }

}
