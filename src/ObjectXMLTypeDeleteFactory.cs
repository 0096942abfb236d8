/*
 * Builds the DeleteObjectXMLType command for one Int32 key and maps that single parameter name
 * back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ObjectXMLTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The command is returned unexecuted for the caller to run.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int ObjectXMLTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteObjectXMLType");
            db.AddInParameter(dbCommand, "ObjectXMLTypeID", DbType.Int32, ObjectXMLTypeID);
            return dbCommand;
        }
        /// <summary>
        /// Any name but "ObjectXMLTypeID" throws an ArgumentException whose message, not ParamName,
        /// is the given name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ObjectXMLTypeID":
                    return "ObjectXMLTypeID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
