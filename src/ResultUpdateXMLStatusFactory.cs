/*
 * Although it implements the delete factory interface, the command it builds runs stored procedure
 * UpdateResultXMLForStatus, passing the given XML string unchanged as the single String parameter
 * "XML".
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ResultUpdateXMLStatusFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
	{

		#region IDeleteFactory Members

		public DbCommand ConstructDeleteCommand(Database db, string xml)
		{
			DbCommand resultUpdateXMLStatusCommand = db.GetStoredProcCommand("UpdateResultXMLForStatus");
			db.AddInParameter(resultUpdateXMLStatusCommand, "XML", System.Data.DbType.String,
				xml);
			return resultUpdateXMLStatusCommand;
		}

		#endregion

		#region IParameterMapper Members

		/// <summary>
		/// Maps the db parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
					return "XML";
				default:
					// Only the exact name "XML" maps; any other name throws an ArgumentException
					// whose message is that name.
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
