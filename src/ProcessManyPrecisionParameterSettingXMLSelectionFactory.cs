#region Using Directives

using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DALResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// Factory class that constructs a DbCommand for SELECT execution.
    /// </summary>
    internal sealed class ProcessManyPrecisionParameterSettingXMLSelectionFactory :
        ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs a DbCommand that conditions the execution of the Stored Procedure.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="itemXML">The itemXML.</param>
        /// <returns>DbCommand</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch is passed to the procedure as one XML string parameter, and the rows
            // it returns are mapped by ProcessManyPrecisionParameterSettingXMLFactory.
            DbCommand selectCommand = db.GetStoredProcCommand(ProcessManyPrecisionParameterSettingXMLStoredProcedures.ProcessManyPrecisionParameterSettingXML);

            // The XML goes as DbType.String, so its size is bounded by what the provider and the
            // procedure parameter accept.
            db.AddInParameter(selectCommand, ProcessManyPrecisionParameterSettingXMLBusinessEntityRules.XMLParameter, DbType.String, itemXML);

            return selectCommand;
        }

        /// <summary>
        /// Gets the equivalent Business Entity property name for a column of a DataReader.
        /// </summary>
        /// <param name="dbParameter">The column name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the XML parameter has a mapping; this check is an ordinal string comparison.
            if(dbParameter == ProcessManyPrecisionParameterSettingXMLBusinessEntityRules.XMLParameter)
                return ProcessManyPrecisionParameterSettingXMLBusinessEntityRules.XMLProperty;

            // Unlike the other mappers, this one uses the bare parameter name as the exception
            // message instead of the shared resource text.
            throw new ArgumentException(dbParameter);
        }
    }
}
