/*
 * Builds the GetClientListByJobID command for one job, sending its 64-bit ID. It maps the jobID
 * parameter name back for error reporting.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetClientListByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructSelectCommand(Database db,long jobId)
		{
		  DbCommand command = db.GetStoredProcCommand("GetClientListByJobID");
		  // The job key is a long and goes out as Int64, unlike the Int32 keys used by the client
		  // factories.
		  db.AddInParameter(command, "jobID", DbType.Int64, jobId);
		  return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
                // The name is returned unchanged. Any other name throws ArgumentException.
                case "jobID":
                    return "jobID";                
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
