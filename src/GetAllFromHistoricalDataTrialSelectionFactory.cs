/*
 * Builds the command for the GetAllFromHistoricalDataTrial stored procedure, which takes no
 * parameters, so the NullableIdentity argument is never read.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromHistoricalDataTrialSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromHistoricalDataTrial");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so every name counts as unknown and the mapper always
            // throws ArgumentException naming dbParameter.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
