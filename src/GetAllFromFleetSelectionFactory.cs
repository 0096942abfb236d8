using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// Creates the command used to call the GetAllFromFleet procedure.
    /// </summary>
    internal sealed class GetAllFromFleetSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the command used to call the GetAllFromFleet procedure.
        /// </summary>
        /// <param name="db">An instance of the <see cref="Database" /> class.</param>
        /// <param name="nullableIdentity">An empty identity; the procedure takes no parameters.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the NullableIdentity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromFleet");
        }

        /// <summary>
        /// Translates the DB parameter name to the name of the business entity property so
        /// users can see the business-friendly name in the exception.
        /// </summary>
        /// <param name="dbParameter">The DB parameter name from the stored procedure.</param>
        /// <returns>
        ///    Returns the business friendly name of the business entity property, or it
        ///    throws an exception.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        ///    Thrown if the mapping between the DB parameter and the property is not found.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Always throws, so a validation error from GetAllFromFleet reaches the caller as
            // ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
