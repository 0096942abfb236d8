/*
 * Builds a command that runs the UpdateJobXML stored procedure with the whole job XML as one
 * string parameter. It maps that parameter's name back to JobXML when the database reports an
 * error against it.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Summary description for JobUpdateXMLFactory.
	/// </summary>
	internal class JobUpdateXMLFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
	{

		#region Constructor

		public JobUpdateXMLFactory() 
		{
		}

		#endregion
		public DbCommand ConstructDeleteCommand(Database db, string jobXML)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateJobXML");

			// The XML goes out as a single text value, with no parsing or checking beforehand.
			db.AddInParameter(command, "jobXML", System.Data.DbType.String, jobXML);

			return command;
		}
		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "jobXML":
					return "JobXML";

				default:
					throw new ArgumentException(dbParameter);
			}
		}
		#endregion
	}
}
