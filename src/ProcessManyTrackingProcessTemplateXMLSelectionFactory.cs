/*
 * Builds the ProcessManyTrackingProcessTemplateXML command, sending the whole itemXML string as a
 * single XML parameter. It also maps that one parameter name when a validation error is reported.
 */
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyTrackingProcessTemplateXMLSelectionFactory : ISelectionFactory<string>
	{		
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
									DbCommand cmd = db.GetStoredProcCommand("ProcessManyTrackingProcessTemplateXML");
									db.AddInParameter(cmd, "XML", DbType.String, itemXML);
									return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
									// Unlike the other factories, an unknown name here throws an
									// ArgumentException whose message is just that name.
									if (dbParameter == "XML")
										return "XML";
									else
										throw new System.ArgumentException(dbParameter);
		}
	}
}
