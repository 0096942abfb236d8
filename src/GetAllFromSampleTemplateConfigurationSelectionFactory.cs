/*
 * Creates the stored-procedure command for GetAllFromSampleTemplateConfiguration with no
 * parameters attached, and supplies a name mapper that has no names to map.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSampleTemplateConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSampleTemplateConfiguration");
        }

         #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so every name passed here is rejected with an
            // ArgumentException whose parameter name is the given string.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }

        #endregion
    }
}
