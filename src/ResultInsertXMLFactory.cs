/*
 * Builds an "InsertResultXML" stored-procedure command that carries one XML string, and exposes it
 * through the delete-factory interface. The command is returned without being executed.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ResultInsertXMLFactory : IDeleteFactory<String>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, String xml)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("InsertResultXML");
            
            // The whole xml text goes in as a single String parameter; unlike the Result factory,
            // there is no null check before AddInParameter.
            db.AddInParameter(deleteCommand, "XML", DbType.String, xml);

            return deleteCommand;
        }

        /// <summary>
        /// Only "XML", the name the parameter is added under, is mapped.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
