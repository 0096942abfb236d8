/*
 * Builds the command for the DeleteSampleTemplateConfigurationFilter stored procedure with the
 * filter ID as its single Int32 input, and maps that one parameter name back to the entity
 * property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleTemplateConfigurationFilterDeleteFactory : IDeleteFactory<Int32>
		,IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, Int32 SampleTemplateConfigurationFilterID)
        {
            DbCommand deleteSampleTemplateConfigurationFilterCommand = db.GetStoredProcCommand("DeleteSampleTemplateConfigurationFilter");

            db.AddInParameter(deleteSampleTemplateConfigurationFilterCommand, "SampleTemplateConfigurationFilterID", DbType.Int32, SampleTemplateConfigurationFilterID);

            return deleteSampleTemplateConfigurationFilterCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the exact, capitalised name added above is recognised; any other string,
        /// "sampleTemplateConfigurationFilterID" in lower camel case included, throws
        /// ArgumentException with the unknown name as its parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "SampleTemplateConfigurationFilterID")
                return "SampleTemplateConfigurationFilterID";
            else
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
