/*
 * Builds the command that fetches a single template by its TrackingProcessTemplateAutoID. It also
 * maps that one stored-procedure parameter name back to the entity property when the database
 * reports a validation error.
 */
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetTrackingProcessTemplateByTrackingProcessTemplateAutoIDSelectionFactory : ISelectionFactory<int>
	{		
		public DbCommand ConstructSelectCommand(Database db, int TrackingProcessTemplateAutoID)
		{
									DbCommand cmd = db.GetStoredProcCommand("GetTrackingProcessTemplateByTrackingProcessTemplateAutoID");
									db.AddInParameter(cmd, "TrackingProcessTemplateAutoID", DbType.Int32, TrackingProcessTemplateAutoID);
									return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
									// Only the exact, case-sensitive name
									// TrackingProcessTemplateAutoID is accepted; any other name
									// throws ArgumentException.
									if (dbParameter == "TrackingProcessTemplateAutoID")
										return "TrackingProcessTemplateAutoID";
									else
										throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
