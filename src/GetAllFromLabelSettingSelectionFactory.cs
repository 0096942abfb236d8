/*
 * Builds a command for the GetAllFromLabelSetting stored procedure with no parameters. Because the
 * command has no parameters, the name mapper has nothing to map and rejects every name.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromLabelSettingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The nullableIdentity argument is never read, so any value, including null, gives the
        /// same command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromLabelSetting");
        }
        
        /// <summary>
        /// There is no case to match, so any parameter name throws an ArgumentException that
        /// carries that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
