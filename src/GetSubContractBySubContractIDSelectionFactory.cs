using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct SelectionCommand from SubContract identical to database stored procedure name and parameter.
    /// </summary>
    internal sealed class GetSubContractBySubContractIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory implementation
        /// <summary>
        /// Construct SelectionCommand by specifying stored procedure contains parameter for SubContract columns.
        /// </summary>
        /// <param name="db">Database to construct SelectionCommand.</param>
        /// <param name="SubContractID">Provide SubContractID value to construct SelectionCommand.</param>
        /// <returns>Return constructed Database command.</returns>
        public DbCommand ConstructSelectCommand(Database db, Int64 SubContractID)
        {
            // The parameter name passed here must match the case handled in
            // MapDbParameterToBusinessEntityProperty.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSubContractBySubContractID");
            // The ID is always given a value; there is no null branch here.
            db.AddInParameter(dbCommand, "SubContractID", DbType.Int64, SubContractID);
            return dbCommand;
        }

        /// <summary>
        /// Mapping database parameter to SubContract property.
        /// </summary>
        /// <param name="dbParameter">Provide database name to map with SubContract property.</param>
        /// <returns>Return an equivalent SubContract property for the input database name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the single input parameter can be mapped; any other name throws.
            switch (dbParameter)
            {
                case "SubContractID": return "SubContractID";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
