/*
 * Builds the ProcessManyNotificationQueueXML stored procedure command, passing the caller's whole
 * XML text as one parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyNotificationQueueXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		public ProcessManyNotificationQueueXMLSelectionFactory()

		{ }

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand cmd = db.GetStoredProcCommand("ProcessManyNotificationQueueXML");
			
			// The XML goes in as a single String parameter, unparsed and unchecked, and a null is
			// passed on as is.
			db.AddInParameter(cmd, "XML", DbType.String, itemXML); 

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter){
				case "XML":
					return "XML";
				default:
					// Unlike the other mappers, this one passes the name as the exception's
					// message, not its parameter name.
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
