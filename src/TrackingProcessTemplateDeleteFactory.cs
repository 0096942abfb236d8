/*
 * Builds the DeleteTrackingProcessTemplate command, used by the repository's Remove, which deletes
 * one template by its TrackingProcessTemplateAutoID. It maps that parameter name back to the
 * entity property when a validation error is raised.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class TrackingProcessTemplateDeleteFactory : IDeleteFactory<int>
	{
		public DbCommand ConstructDeleteCommand(Database db, int TrackingProcessTemplateAutoID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteTrackingProcessTemplate");
			db.AddInParameter(cmd, "TrackingProcessTemplateAutoID", DbType.Int32, TrackingProcessTemplateAutoID);
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Any name other than TrackingProcessTemplateAutoID throws ArgumentException.
			if (dbParameter == "TrackingProcessTemplateAutoID")
				return "TrackingProcessTemplateAutoID";
			else
				throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
