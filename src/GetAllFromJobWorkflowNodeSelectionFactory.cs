using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// Sets up the query based on the given <see cref="NullableIdentity"/>.
    /// </summary>
    internal sealed class GetAllFromJobWorkflowNodeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The nullableIdentity argument is never read; the procedure takes no parameters, so every
        /// call returns the same full list.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobWorkflowNode");
        }

        /// <summary>
        /// Converts name of database parameters to their equivalent business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters on this command there is no name to map, so any name passed in is
            // rejected with an ArgumentException.
            throw new ArgumentException(
                String.Format(CultureInfo.CurrentCulture,
                    BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
