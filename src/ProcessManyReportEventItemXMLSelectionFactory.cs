/*
 * Wraps an XML string into the single XML parameter of the ProcessManyReportEventItemXML
 * procedure. The mapper translates that parameter name to itself for error reporting.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyReportEventItemXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region Constructors 

        public ProcessManyReportEventItemXMLSelectionFactory() { }

        #endregion

        #region Interface members 

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand cmd = db.GetStoredProcCommand("ProcessManyReportEventItemXML"); 

            // The XML is sent as a DbType.String value, and no parsing happens in this code.
            db.AddInParameter(cmd, "XML", DbType.String, itemXML);
 
            return cmd; 
        }

        #endregion

        #region IDbToBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
                return "XML";

            // Unlike the other mappers, this one passes the name as the exception message rather
            // than as the parameter name.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
