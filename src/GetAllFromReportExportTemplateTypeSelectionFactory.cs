/*
 * Builds the command for the GetAllFromReportExportTemplateType stored procedure, which takes no
 * parameters, so the NullableIdentity argument is ignored.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromReportExportTemplateTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity idObject)
        {
            return db.GetStoredProcCommand("GetAllFromReportExportTemplateType");
        }
        /// <summary>
        /// There is no parameter name to recognize here, so every call throws ArgumentException
        /// carrying the given name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
