using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Entities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
     
    /// <summary>
    /// Select Factory Class for method GetReportEmailGeneratorByReportEmailGeneratorID.
    /// </summary>
    internal sealed class GetReportEmailGeneratorByReportEmailGeneratorIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="ReportEmailGeneratorID">ReportEmailGeneratorID entity.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, int ReportEmailGeneratorID)
        {
            // The parameter name is capitalised here, unlike the camelCase names used by the other
            // factories.
            DbCommand command = db.GetStoredProcCommand("GetReportEmailGeneratorByReportEmailGeneratorID");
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
			// The comparison is case-sensitive and must match the name added in
			// ConstructSelectCommand.
			if(dbParameter == "ReportEmailGeneratorID")
			{
				return "ReportEmailGeneratorID";
			}
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);	
        }
  }
}
