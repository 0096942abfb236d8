/*
 * Builds the command for the DeleteTrackingProcessTemplateMaster stored procedure from a template
 * ID, and maps its parameter name back to the entity property for validation errors.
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
	/// <remarks>
	/// Generated on 1/27/2021 3:19:34 PM
	/// </remarks>
	internal sealed class TrackingProcessTemplateMasterDeleteFactory : IDeleteFactory<int>
		, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<Int32> Members

		public DbCommand ConstructDeleteCommand(Database db, Int32 TrackingProcessTemplateID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteTrackingProcessTemplateMaster");

			// The ID is the only parameter. It is spelled in PascalCase to match the mapper case
			// below exactly.
			db.AddInParameter(command, "TrackingProcessTemplateID", DbType.Int32, TrackingProcessTemplateID);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "TrackingProcessTemplateID":
					return "TrackingProcessTemplateID";

				// Any other name, including a camelCase spelling, throws ArgumentException.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
} // End Namespace
