using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetSpecElementLimitBySpecElementLimitID implementation of ISelectionFactory.
    /// </summary>
    internal sealed class GetSpecElementLimitBySpecElementLimitIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Construct the GetSpecElementLimitBySpecElementLimitID using the GetSpecElementLimitBySpecElementLimitID stored procedure and any available parameters from SpecElementLimitID.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="SpecElementLimitID">The SpecElementLimitID used in the select.</param>
        /// <returns>A constructed GetSpecElementLimitBySpecElementLimitID DbCommand object using the GetSpecElementLimitBySpecElementLimitID stored procedure and any available parameters.</returns>
        public DbCommand ConstructSelectCommand(Database db, int SpecElementLimitID)
        {
            // The parameter name must match the procedure and the name checked in
            // MapDbParameterToBusinessEntityProperty.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSpecElementLimitBySpecElementLimitID");
                        db.AddInParameter(dbCommand, "SpecElementLimitID", DbType.Int32, SpecElementLimitID);
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The only name this method accepts is SpecElementLimitID, and the match is
            // case-sensitive.
            if (dbParameter == "SpecElementLimitID")
                return "SpecElementLimitID";
			// Any other parameter named in an error message throws ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
