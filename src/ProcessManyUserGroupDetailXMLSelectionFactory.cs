/*
 * Creates the ProcessManyUserGroupDetailXML command, passing the caller's XML text as a single
 * string parameter, and maps only that parameter's name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Diagnostics.CodeAnalysis;

    internal sealed class ProcessManyUserGroupDetailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyUserGroupDetailXML");
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            // Any other name throws an ArgumentException whose message is the name itself, without
            // the resource text the other mappers use.
            if (dbParameter == "XML") return "XML";
	
            else throw new ArgumentException(dbParameter);
        }
    }
}
