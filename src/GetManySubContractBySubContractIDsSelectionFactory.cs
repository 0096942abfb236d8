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
    internal sealed class GetManySubContractBySubContractIDsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory implementation
        /// <summary>
        /// Construct SelectionCommand by specifying stored procedure contains parameter for Many SubContract columns as defined by IDs.
        /// </summary>
        /// <param name="db">Database to construct SelectionCommand.</param>
        /// <param name="SubContractIDs">Provide SubContractIDs value to construct SelectionCommand.</param>
        /// <returns>Return constructed Database command.</returns>
        public DbCommand ConstructSelectCommand(Database db, String SubContractIDs)
        {
            // Several IDs are passed as one string, and the format of that string is decided by
            // the stored procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("GetManySubContractBySubContractIDs");
            // A null string is passed to AddInParameter as it stands, with no null branch here.
            db.AddInParameter(dbCommand, "SubContractIDs", DbType.String, SubContractIDs);
            return dbCommand;
        }

        /// <summary>
        /// Mapping database parameter to SubContract property.
        /// </summary>
        /// <param name="dbParameter">Provide database name to map with SubContract property.</param>
        /// <returns>Return an equivalent SubContract property for the input database name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only SubContractIDs can be mapped back to a property; any other name throws.
            switch (dbParameter)
            {
                case "SubContractIDs": return "SubContractIDs";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
