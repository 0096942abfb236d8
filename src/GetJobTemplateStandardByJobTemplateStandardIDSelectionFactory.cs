/*
 * Builds the stored procedure command that fetches one JobTemplateStandard by ID, binding the
 * Int32 key as the only input parameter. It can also map that parameter's name back when a
 * database error names it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTemplateStandardByJobTemplateStandardIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
	{
		#region Constructors

		public GetJobTemplateStandardByJobTemplateStandardIDSelectionFactory()
		{
		}

		#endregion Constructors

		#region Methods

		public DbCommand ConstructSelectCommand(Database db, Int32 jobTemplateStandardID)
		{
			var command = db.GetStoredProcCommand("GetJobTemplateStandardByJobTemplateStandardID");

			// This name must match the procedure's argument, and it is also the only name the
			// mapper below accepts.
			db.AddInParameter(command, "jobTemplateStandardID", DbType.Int32, jobTemplateStandardID);

			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Any other name, for example one taken from an unexpected error message, falls to the
			// default and throws ArgumentException.
			switch (dbParameter)
			{
				case "jobTemplateStandardID":
					return "jobTemplateStandardID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion Methods
	}
}
