/*
 * Builds the command for the
 * GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterID stored procedure,
 * adding the given ID as its single Int32 input, and maps that one parameter name back to the
 * entity property.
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
    internal sealed class GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterIDSelectionFactory : ISelectionFactory<int>
		,IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int SampleTemplateConfigurationFilterID)
        {
            DbCommand getSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterIDSelectCommand = db.GetStoredProcCommand("GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterID");

            db.AddInParameter(getSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterIDSelectCommand, "SampleTemplateConfigurationFilterID", DbType.Int32, SampleTemplateConfigurationFilterID);

            return getSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterIDSelectCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The comparison is exact and case sensitive: only "SampleTemplateConfigurationFilterID"
        /// with a capital S matches, which is the name added in ConstructSelectCommand. Any other
        /// string, a lower-case spelling included, throws ArgumentException carrying the unknown
        /// name as the exception's parameter name.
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
