/*
 * Wraps an XML string in the batch chart stored-procedure command and maps its single parameter
 * name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyChartXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region Constructor

        public ProcessManyChartXMLSelectionFactory()
        {            
        }

       #endregion

        #region Methods

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
			DbCommand command = db.GetStoredProcCommand("ProcessManyChartXML");
            // The XML is sent as a string parameter exactly as given; a null string is passed to
            // AddInParameter unchanged.
            db.AddInParameter(command, "XML", DbType.String, itemXML);
			return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
			}

			// Unlike the other mappers here, this exception takes the parameter name itself as its
			// message.
			throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}
