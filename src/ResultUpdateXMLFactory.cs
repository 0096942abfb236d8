using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region ResultUpdateXMLFactory

	/// <summary>
	/// Sends a batch of results as one XML string to "UpdateResultXML". It is exposed through the
	/// delete-factory interface even though the procedure updates.
	/// </summary>
	internal class ResultUpdateXMLFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region Public Methods

		#region ConstructDeleteCommand

		public DbCommand ConstructDeleteCommand(Database db, string xml)
		{
			const string uPDATE_RESULT_XML_STORED_PROCEDURE = "UpdateResultXML";
			// The command parameter is named "XML", as the mapper below matches it (case-sensitively).
			const string XML_DB_PARAMETER = "XML";

			DbCommand dataAccessQuery;
			dataAccessQuery = db.GetStoredProcCommand(uPDATE_RESULT_XML_STORED_PROCEDURE);

			// Add the parameters from the object

			// Field XML (type System.String)
			db.AddInParameter(dataAccessQuery, XML_DB_PARAMETER, DbType.String, xml);

			return dataAccessQuery;
		} 

		#endregion

		#region MapDbParameterToBusinessEntityProperty

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The name the command adds; any other name falls through to the exception.
			const string XML_DB_PARAMETER = "XML";

			switch (dbParameter)
			{
				case XML_DB_PARAMETER:
					return "XML";
				default:
					throw new ArgumentException(dbParameter);
			}
		} 

		#endregion

		#endregion
	} 

	#endregion

}
