/*
 * Builds the command for the stored procedure ProcessManyInstrumentWorkflowManagerStepXML, passing
 * the caller's XML text as its single input parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyInstrumentWorkflowManagerStepXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<String> Members

        public DbCommand ConstructSelectCommand(Database db, String resultsXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyInstrumentWorkflowManagerStepXML");
        
            // The XML goes in as DbType.String and is not parsed or checked here.
            db.AddInParameter(dbCommand, "XML", DbType.String, resultsXML);



            return dbCommand;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the name XML is known, and it maps to itself. Any other name throws an
            // ArgumentException with that name as its message.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
