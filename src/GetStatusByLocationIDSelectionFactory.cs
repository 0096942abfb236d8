using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class defining how the Status Search by a parameter should be done in the repository.
    /// </summary>
    /// <remarks>
    /// This class defines the Find behavior based on the parameter of Status objects.
    /// </remarks>
    internal sealed class GetStatusByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// Implements <see cref="ISelectionFactory{TSelectionParameter}.ConstructSelectCommand"/>.
        /// </summary>
        /// <param name="db">Database that the DbCommand will be associated with.</param>
        /// <param name="locationID">Search parameter for select operation.</param>
        /// <returns>An instance of DbSelect object.</returns>
        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            // The procedure is requested by name, and the locationID argument is added to
            // the command here.
            DbCommand command = db.GetStoredProcCommand("GetStatusByLocationID");
            db.AddInParameter(command, "locationID", DbType.Int32, locationID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Implements <see cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        /// </summary>
        /// <param name="dbParameter">The name of the parameter in the database.</param>
        /// <returns>The name of the property in the business entity class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "locationID" is recognised. The returned name keeps the lower-case spelling.
            if (dbParameter == "locationID")
            {
                return "locationID";
            }
            // Any other reported parameter name raises ArgumentException instead of a validation
            // exception.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
