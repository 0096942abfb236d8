/*
 * Prepares the by-ID lookup. ConstructSelectCommand calls the stored procedure
 * GetSchemeToLocationBySchemeToLocationID with the ID as its single Int32 input parameter, and the
 * mapper translates that one parameter name back to the entity property of the same name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSchemeToLocationBySchemeToLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Int32 SchemeToLocationID)
        {
            var dbCommand = db.GetStoredProcCommand("GetSchemeToLocationBySchemeToLocationID");
            db.AddInParameter(dbCommand, "SchemeToLocationID", DbType.Int32, SchemeToLocationID);
            return dbCommand;
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SchemeToLocationID":
                    return "SchemeToLocationID";

                default:
                    // Any other name lands here, including a differently cased SchemeToLocationID,
                    // because a switch on strings compares exactly.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
