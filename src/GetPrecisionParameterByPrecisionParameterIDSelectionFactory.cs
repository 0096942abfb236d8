#region Using Directives

using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DALResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// Factory class that constructs a DbCommand for SELECT execution.
    /// </summary>
    internal sealed class GetPrecisionParameterByPrecisionParameterIDSelectionFactory :
        ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs a DbCommand that conditions the execution of the Stored Procedure.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="PrecisionParameterID">The PrecisionParameterID.</param>
        /// <returns>DbCommand</returns>
        public DbCommand ConstructSelectCommand(Database db, long PrecisionParameterID)
        {
            // This looks up a single parameter by its ID, which is sent as Int64.
            DbCommand selectCommand = db.GetStoredProcCommand(GetPrecisionParameterByPrecisionParameterIDStoredProcedures.GetPrecisionParameterByPrecisionParameterID);

            db.AddInParameter(selectCommand, GetPrecisionParameterByPrecisionParameterIDBusinessEntityRules.PrecisionParameterIDParameter, System.Data.DbType.Int64, PrecisionParameterID);

            return selectCommand;
        }

        /// <summary>
        /// Gets the equivalent Business Entity property name for a column of a DataReader.
        /// </summary>
        /// <param name="dbParameter">The column name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The ID parameter is the only name this mapper knows; any other name throws.
            if(dbParameter == GetPrecisionParameterByPrecisionParameterIDBusinessEntityRules.PrecisionParameterIDParameter)
                return GetPrecisionParameterByPrecisionParameterIDBusinessEntityRules.PrecisionParameterIDProperty;

            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                DALResources.InvalidParameterName), dbParameter);
        }
    }
}
