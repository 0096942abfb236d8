/*
 * Builds the command for the stored procedure GetAllFromSchemeToLocation. That procedure takes no
 * parameters, so the identity argument is ignored and any value, including null, gives the same
 * command.
 */
using System;
using System.Data.Common;
using System.Globalization;
using System.Web;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSchemeToLocationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSchemeToLocation");
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters to map, so every name is rejected.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
