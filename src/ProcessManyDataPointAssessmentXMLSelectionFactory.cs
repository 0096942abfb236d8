/*
 * Wraps a caller-supplied XML string as the single XML parameter of the
 * ProcessManyDataPointAssessmentXML stored procedure. It also maps that parameter's name when a
 * validation error cites it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyDataPointAssessmentXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {

        #region Methods

        public ProcessManyDataPointAssessmentXMLSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, String itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyDataPointAssessmentXML");
            // The text is sent as DbType.String and is not parsed or checked here.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            return dbCommand;  

        }

        /// <summary>
        /// The name maps to itself. Any other name throws an ArgumentException whose message is the
        /// name itself, not the resource text the other mappers use.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
                return "XML";
  
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
