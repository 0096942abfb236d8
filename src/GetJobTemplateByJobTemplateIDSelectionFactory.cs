/*
 * Builds the command for the GetJobTemplateByJobTemplateID stored procedure from a single integer
 * ID. It also maps that procedure's one parameter name for validation-error handling.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTemplateByJobTemplateIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
#region ISelectionFactory<int> Members

		public GetJobTemplateByJobTemplateIDSelectionFactory()
		{
		}

		/// <summary>
		/// For example, an ID of 42 yields a stored-procedure command with one Int32 input named
		/// jobTemplateID and the value 42.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, int jobTemplateID)
		{
			DbCommand command = db.GetStoredProcCommand("GetJobTemplateByJobTemplateID");
			// The parameter name must match the procedure's declared parameter, because the
			// command binds to it by that name.
			db.AddInParameter(command, "jobTemplateID", DbType.Int32,jobTemplateID);

			return command;
		}
#endregion
#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The one known name is returned unchanged, in its camel-case form. Every other name
			// throws an ArgumentException.
			if (dbParameter == "jobTemplateID")
				return "jobTemplateID";
			else
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
#endregion
	}
}
