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
    internal sealed class GetStatusByStatusIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// Implements <see cref="ISelectionFactory{TSelectionParameter}.ConstructSelectCommand"/>.
        /// </summary>
        /// <param name="db">Database that the DbCommand will be associated with.</param>
        /// <param name="statusID">Search parameter for select operation.</param>
        /// <returns>An instance of DbSelect object.</returns>
        public DbCommand ConstructSelectCommand(Database db, int statusID)
        {
            // The single search value is sent as the Int32 parameter "statusID".
            var command = db.GetStoredProcCommand("GetStatusByStatusID");
            // The parameter name must match both the procedure and the name accepted by the mapper
            // below.
            db.AddInParameter(command, "statusID", DbType.Int32, statusID);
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
            // Only "statusID" is mapped, and it is returned in its lower-case form.
            if (dbParameter == "statusID")
            {
                return "statusID";
            }
            // Other names raise ArgumentException, which takes the place of the validation
            // exception.
            throw new ArgumentException(dbParameter);
        }
    }
    #endregion
}
