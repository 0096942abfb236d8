#region Using Directives

using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DALResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class that constructs a DbCommand for SELECT execution.
    /// </summary>
    internal sealed class GetAllFromPrecisionParameterSelectionFactory :
        ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs a DbCommand that conditions the execution of the Stored Procedure.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="nullableIdentity">The nullableIdentity.</param>
        /// <returns>DbCommand</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity argument is ignored and all rows
            // are returned.
            return db.GetStoredProcCommand(GetAllFromPrecisionParameterStoredProcedures.GetAllFromPrecisionParameter);
        }

        /// <summary>
        /// Gets the equivalent Business Entity property name for a column of a DataReader.
        /// </summary>
        /// <param name="dbParameter">The column name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters on this command there is nothing to map, so every name throws.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                DALResources.InvalidParameterName), dbParameter);
        }
    }
}
