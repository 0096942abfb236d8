/*
 * Builds the stored-procedure command that fetches one job template worksheet message, binding the
 * requested ID as a single Int32 input parameter. The mapper translates a database parameter name
 * from an error back to a name for callers, and it recognises only that one parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageIDSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, int jobTemplateWorksheetMessageID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageID");
			// The parameter name must match the name the procedure declares, and the mapper below
			// checks for this same string.
			db.AddInParameter(dbCommand, "jobTemplateWorksheetMessageID", DbType.Int32, jobTemplateWorksheetMessageID);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "jobTemplateWorksheetMessageID")
			{
				return "jobTemplateWorksheetMessageID";
			}
			// Any name other than the single bound parameter throws ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
