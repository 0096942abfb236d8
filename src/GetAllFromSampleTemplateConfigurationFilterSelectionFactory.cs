/*
 * Builds the command for the GetAllFromSampleTemplateConfigurationFilter stored procedure with no
 * parameters, ignoring the NullableIdentity argument. Because the command carries no parameters,
 * the name mapper has nothing to translate and throws ArgumentException for every name it is
 * given.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSampleTemplateConfigurationFilterSelectionFactory : ISelectionFactory<NullableIdentity>
		,IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity domainObject)
        {
            return db.GetStoredProcCommand("GetAllFromSampleTemplateConfigurationFilter");
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
