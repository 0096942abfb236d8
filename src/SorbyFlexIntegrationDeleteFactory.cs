using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Contains the method used to construct the delete statement.
    /// IDbToBusinessEntityNameMapper provides the mapping from the database parameter
    /// to the business entity property. 
    /// </summary>
    internal sealed class SorbyFlexIntegrationDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
    	#region Public Methods

        /// <summary>
        /// Constructs the SorbyFlexIntegration delete command.
        /// </summary>
        /// <param name="SorbyFlexIntegrationID">SorbyFlexIntegration ID to delete</param>
        /// <returns>Delete command</returns>
    	public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int64 SorbyFlexIntegrationID)
        {
            // The procedure name must match the stored procedure exactly, because this factory
            // only builds the command and the base Remove runs it.
            var cmd = db.GetStoredProcCommand("DeleteSorbyFlexIntegration");
            // This is the only parameter the delete procedure receives. Its name is also the only
            // key the mapper below accepts when a validation error is raised.
            db.AddInParameter(cmd, "SorbyFlexIntegrationID", DbType.Int64, SorbyFlexIntegrationID);
            return (cmd);
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Translates the following database parameters
        /// to business entity parameters:
        /// 
        /// {SorbyFlexIntegrationID} = SorbyFlexIntegrationID
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The delete procedure can only report a validation error against
            // SorbyFlexIntegrationID. Any other parameter name in an error message falls through
            // to the ArgumentException.
            switch (dbParameter)
            {
                case "SorbyFlexIntegrationID":
                    return ("SorbyFlexIntegrationID");
                default:
                    // An unknown parameter name throws instead of returning a guess. A validation
                    // error therefore never points at a property that does not exist.
                    throw new ArgumentException(
                    	string.Format(System.Globalization.CultureInfo.CurrentCulture,
                    	GenericResources.InvalidParameterName), dbParameter);
            }
         }

        #endregion
        
    }
}
