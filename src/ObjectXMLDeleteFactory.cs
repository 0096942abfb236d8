/*
 * Builds the DeleteObjectXML stored-procedure command for one 64-bit ObjectXMLID, and maps that
 * parameter name back to its property when the database reports an error.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ObjectXMLDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        public ObjectXMLDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, Int64 ObjectXMLID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteObjectXML");

            // The key is always sent, so a zero or unknown ID still reaches the procedure; this
            // factory does not check whether a row exists.
            db.AddInParameter(command, "ObjectXMLID", DbType.Int64, ObjectXMLID);

            return command;
        }



        #region IDbToBusinessEntityNameMapper Implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // ObjectXMLID is the only known name; others throw ArgumentException.
                case "ObjectXMLID":
                    return "ObjectXMLID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
