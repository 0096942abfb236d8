using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    /// <summary>
    /// Delete Factory class for ReportEmailGenerator.
    /// </summary>
    internal sealed class ReportEmailGeneratorDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="ReportEmailGeneratorID">ReportEmailGeneratorID entity.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int ReportEmailGeneratorID)
        {
            // Deletion is by id only; what happens when no row matches is left to the procedure.
            DbCommand command = db.GetStoredProcCommand("DeleteReportEmailGenerator");
            db.AddInParameter(command, "ReportEmailGeneratorID", DbType.Int32, ReportEmailGeneratorID);
            return command;
        }
        
        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>System.String.</returns>
        /// <exception cref="ArgumentException"></exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Case-sensitive match against the single parameter added above.
			if(dbParameter == "ReportEmailGeneratorID")
			{
				return "ReportEmailGeneratorID";
			}
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);	
        }
    }
}
