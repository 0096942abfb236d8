/*
 * Builds the command for the GetJobReportsByJobReportsID stored procedure, binding the requested
 * ID as its single input parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobReportsByJobReportsIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		
		public GetJobReportsByJobReportsIDSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, int jobReportsID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobReportsByJobReportsID");
            
			// This name must match the procedure's parameter name. The value is bound as a 32-bit
			// integer, the same width the row factories use to read JobReportsID.
			db.AddInParameter(dbCommand, "jobReportsID", DbType.Int32, jobReportsID);

            return dbCommand;
        } 


		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only this one name is known, and it maps to itself. Any other name throws
			// ArgumentException.
			if (dbParameter == "jobReportsID")
				return "jobReportsID";
	
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
