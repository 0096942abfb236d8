/*
 * Wraps a batch of products, given as one XML string, into a single String parameter named XML on
 * the batch stored procedure command. The mapper knows only that one parameter name. For any other
 * name it throws ArgumentException, with the name as the message.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal sealed class ProcessManyProductXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<string> Members

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand command = db.GetStoredProcCommand("ProcessManyProductXML");

			db.AddInParameter(command, "XML", System.Data.DbType.String, itemXML);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "XML":
				return "XML";
			}
			throw new ArgumentException(dbParameter);
		}


		#endregion
	}
}
