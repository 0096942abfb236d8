/*
 * Supplies the command that fetches every ObjectLimit row: a call to the GetAllFromObjectLimit
 * stored procedure with no parameters. The NullableIdentity argument is ignored.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromObjectLimitSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromObjectLimitSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromObjectLimit");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so no name can be mapped, and every name passed here
            // throws ArgumentException.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
