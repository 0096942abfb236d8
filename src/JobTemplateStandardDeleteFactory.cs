/*
 * Builds the command that deletes a job template standard: the DeleteJobTemplateStandard stored
 * procedure, with the ID bound as one Int32 input. The repository's Remove uses this class to
 * build the command. On a SQL error it also uses it to map the parameter name the error reports.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class JobTemplateStandardDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public JobTemplateStandardDeleteFactory()
		{
		}

		public DbCommand ConstructDeleteCommand(Database db, int jobTemplateStandardID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobTemplateStandard");
			// This parameter name is also the only name the mapper below accepts.
			db.AddInParameter(dbCommand, "jobTemplateStandardID", DbType.Int32, jobTemplateStandardID);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "jobTemplateStandardID")
			{
				return "jobTemplateStandardID";
			}
			// Any other name throws ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
