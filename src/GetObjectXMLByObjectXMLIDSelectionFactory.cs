/*
 * Creates the GetObjectXMLByObjectXMLID stored-procedure command for one 64-bit key, and maps its
 * single parameter name back to the entity property for error reporting.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{    
    internal sealed class GetObjectXMLByObjectXMLIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        public GetObjectXMLByObjectXMLIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, Int64 ObjectXMLID)
        {
            // A new command is built on every call, so the factory keeps nothing between calls.
            DbCommand dbCommand = db.GetStoredProcCommand("GetObjectXMLByObjectXMLID");

            // The Int64 key is declared as DbType.Int64 here, as in the delete and insert
            // factories.
            db.AddInParameter(dbCommand, "ObjectXMLID", DbType.Int64, ObjectXMLID);

            return dbCommand;
        }



        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only ObjectXMLID maps; every other name throws ArgumentException with that name as
            // its message.
            switch (dbParameter)
            {
                case "ObjectXMLID":
                    return "ObjectXMLID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
