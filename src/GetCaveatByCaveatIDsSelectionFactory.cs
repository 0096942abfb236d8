/*
 * Builds the GetCaveatByCaveatIDs stored-procedure command, passing many caveat keys at once in
 * one string parameter, and maps that parameter name back to itself.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCaveatByCaveatIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, string strCaveatIDs)
        {
            DbCommand command = db.GetStoredProcCommand("GetCaveatByCaveatIDs");
            // The keys travel as a single DbType.String value exactly as the caller formatted
            // them; nothing here splits or checks them, so the accepted format is whatever the
            // procedure parses.
            db.AddInParameter(command, "CaveatIDs", DbType.String, strCaveatIDs);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "CaveatIDs":
                    return "CaveatIDs";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
