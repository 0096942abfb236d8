/*
 * Builds the GetAllFromPrecisionParameterSetting stored-procedure command with no parameters, so
 * the NullableIdentity argument is ignored. Because there is no parameter to map, the name mapper
 * throws ArgumentException for every name it receives.
 */
using System;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;



namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromPrecisionParameterSettingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromPrecisionParameterSetting");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
    }
}
