/*
 * Builds the command that fetches one template through
 * GetControlLimitTemplateByControlLimitTemplateID, keyed by its 64-bit ID. It maps that lone
 * parameter name back to the property for the repository's error handling.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetControlLimitTemplateByControlLimitTemplateIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
	{
		public GetControlLimitTemplateByControlLimitTemplateIDSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int64 ControlLimitTemplateID)
		{
			DbCommand command = db.GetStoredProcCommand("GetControlLimitTemplateByControlLimitTemplateID");
			// This parameter is spelled "ControlLimitTemplateID", whereas the update and search
			// commands use "controlLimitTemplateID". The mapper below matches only this exact
			// spelling.
			db.AddInParameter(command, "ControlLimitTemplateID", DbType.Int64, ControlLimitTemplateID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "ControlLimitTemplateID")
				return "ControlLimitTemplateID";
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
