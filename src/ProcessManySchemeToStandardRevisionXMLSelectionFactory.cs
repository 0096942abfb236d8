using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Sends a whole batch as a single XML string, so one call can process many revisions.
	/// </summary>
	internal sealed class ProcessManySchemeToStandardRevisionXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
	{
		#region Construct Operation/s
		/// <summary>
		/// Query Parameterspecific to Find &amp; FindOne operation/s.
		/// </summary>
		/// <param name="database">database parameter is Microsoft Enterprise Library database.</param>
		/// <param name="itemXML">The schemetostandardrevision as xml from the Querystring.</param>
		public DbCommand ConstructSelectCommand(Database database, String itemXML)
		{
			DbCommand dbCommand = database.GetStoredProcCommand("ProcessManySchemeToStandardRevisionXML");
			// The XML goes in as a string parameter; its layout is set by the stored procedure.
			database.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
			return dbCommand;
		}
		#endregion Construct Operation/s

		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
					return "XML";
				default:
					// Unlike the other mappers, this one throws with the raw name as the message
					// and no resource text.
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
