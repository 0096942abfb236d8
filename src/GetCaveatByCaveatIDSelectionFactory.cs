/*
 * Builds the command for the GetCaveatByCaveatID stored procedure with the caveat key as its only
 * input, and translates that parameter's name back to the Caveat property of the same name.
 * Executing the command and reading its rows belong to the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCaveatByCaveatIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, int CaveatID)
        {
            DbCommand command = db.GetStoredProcCommand("GetCaveatByCaveatID");
            // Int32 matches the int key; this name must stay equal to the mapper's case.
            db.AddInParameter(command, "CaveatID", DbType.Int32, CaveatID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "CaveatID":
                    return "CaveatID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
