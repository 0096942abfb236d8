/*
 * Builds the ProcessManyHistoricalDataXML stored-procedure command, passing the whole XML text as
 * its single string parameter. It also maps that parameter's name back for error reporting, and
 * any other name throws ArgumentException carrying the unmatched name.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{   
    internal sealed class ProcessManyHistoricalDataXMLSelectionFactory: ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand storedProcCommand = db.GetStoredProcCommand("ProcessManyHistoricalDataXML");
            db.AddInParameter(storedProcCommand, "XML", DbType.String, itemXML);
            return storedProcCommand;
        }


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML" : return "XML";
                default: throw new ArgumentException(dbParameter);
            }
        }
    }
}
