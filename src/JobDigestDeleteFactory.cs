using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Delete factory for JobDigest objects.
    /// </summary>
    internal sealed class JobDigestDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        
        /// <summary>
        /// Constructs the delete command, passing in the identity value of the
        /// object.
        /// </summary>
        /// <param name="db">The database</param>
        /// <param name="jobDigestID">The identity of the object being deleted.</param>
        /// <returns>The constructed command.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int jobDigestID)
        {
            // Deletes one digest by its int key. If no row matches, nothing in this method detects
            // it.
            DbCommand storedProcCommand_ = db.GetStoredProcCommand("DeleteJobDigest");
            db.AddInParameter(storedProcCommand_, "jobDigestID", DbType.Int32, jobDigestID);
            return storedProcCommand_;
        }
        
        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "jobDigestID" is recognised, and any other name throws ArgumentException.
            if ((dbParameter == "jobDigestID"))
            {
                return "jobDigestID";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
