/*
 * Builds the ProcessManyPortXML command, passing the caller's whole XML text as a single String
 * parameter named XML. Its mapper knows only that name. Any other name throws an ArgumentException
 * whose message, rather than its parameter name, is the unknown name, unlike the other port
 * factories.
 */
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;



namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyPortXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyPortXML");

            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";

            }

            throw new ArgumentException(dbParameter);

        }
    }
}
