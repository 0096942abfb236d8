/*
 * Builds the command that deletes one ObjectLimit by its 64-bit key. It also maps the single
 * procedure parameter back to the entity property for validation errors raised during the delete.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ObjectLimitDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public ObjectLimitDeleteFactory()
        {
        }

        /// <summary>
        /// Delete entry from ObjectLimit for the primary key.
        /// </summary>
        /// <param name = "ObjectLimitID">The key of the objectLimit being deleted.</param>
        public DbCommand ConstructDeleteCommand(Database db, long ObjectLimitID)
        {
            DbCommand deleteObjectLimitCommand = db.GetStoredProcCommand("DeleteObjectLimit");
			
			db.AddInParameter(deleteObjectLimitCommand, "ObjectLimitID", DbType.Int64, ObjectLimitID);
			
            return deleteObjectLimitCommand;
        }
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact, capitalised name ObjectLimitID is accepted, matching the parameter
            // bound in ConstructDeleteCommand. The lower-case form used by the other factories
            // would raise an ArgumentException here.
            if (dbParameter == "ObjectLimitID")
            {
                return "ObjectLimitID";
            }
            else
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
