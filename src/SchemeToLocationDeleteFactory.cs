/*
 * Builds the delete command, in which the stored procedure DeleteSchemeToLocation gets the ID as
 * its only Int32 input parameter; the mapper accepts only that parameter name. No existence check
 * happens here, so what a non-matching ID does is up to the procedure.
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
    internal sealed class SchemeToLocationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, Int32 SchemeToLocationID)
        {
            var dbCommand = db.GetStoredProcCommand("DeleteSchemeToLocation");
            // This Pascal-cased parameter name matches the by-ID lookup, not the camel-cased names
            // used by the insert and search factories.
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
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
