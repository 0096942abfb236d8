/*
 * Builds the ProcessManyControlLimitRuleXML stored-procedure command, which takes the whole batch
 * as one XML string, and maps its single parameter name for error reporting.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class ProcessManyControlLimitRuleXMLSelectionFactory : ISelectionFactory<System.String>, IDbToBusinessEntityNameMapper
    {
        public ProcessManyControlLimitRuleXMLSelectionFactory()
        {

        }
        #region ISelectionFactory Members

        /// <summary>
        /// The XML is passed unchanged as a String parameter named XML; nothing here parses or
        /// checks it.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.String itemXML)
        {
            // Get the stored procedure command
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyControlLimitRuleXML");

            // Add the parameters
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                // Unlike the other mappers, this one uses the unknown name as the exception
                // message and sets no ParamName.
                throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
