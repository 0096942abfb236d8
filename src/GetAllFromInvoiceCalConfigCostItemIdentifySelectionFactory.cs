/*
 * Builds the command that reads every cost item identify row by calling a stored procedure with no
 * parameters. Because no parameters are added, the NullableIdentity argument is never used.
 */
using System;
using System.Globalization;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromInvoiceCalConfigCostItemIdentifySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromInvoiceCalConfigCostItemIdentify");
        }

        /// <summary>
        /// No command parameter exists to map, so every name is rejected with an ArgumentException
        /// whose parameter name is the name given.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }

}
