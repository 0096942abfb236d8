/*
 * Builds the command that deletes a job template worksheet message: the
 * DeleteJobTemplateWorksheetMessage stored procedure, with the ID bound as a single Int32 input.
 * Its mapper accepts only that one parameter name, for reporting errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class JobTemplateWorksheetMessageDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public JobTemplateWorksheetMessageDeleteFactory()
		{
		}

		public DbCommand ConstructDeleteCommand(Database db, int jobTemplateWorksheetMessageID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobTemplateWorksheetMessage");
			// The mapper below checks for this same parameter string.
			db.AddInParameter(dbCommand, "jobTemplateWorksheetMessageID", DbType.Int32, jobTemplateWorksheetMessageID);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "jobTemplateWorksheetMessageID")
			{
				return "jobTemplateWorksheetMessageID";
			}
			// Every other name throws ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
