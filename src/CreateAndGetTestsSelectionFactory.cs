/*
 * Builds the stored procedure command that sends one XML string to the database, and through its
 * name mapper accepts only that single parameter name.
 */
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
/// <summary>
/// Constructs the specific DB command for retrieving all the details in the Test object. 
/// </summary>
	internal sealed class CreateAndGetTestsSelectionFactory : ISelectionFactory<string>
	{
		/// <summary>
		/// The whole string goes in as one DbType.String parameter named XML.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, string resultsXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("CreateAndGetTests");
			db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, resultsXML);
			return dbCommand;
		}

		#region - IDbToBusinessEntityNameMapper Members -

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Any name other than XML throws ArgumentException, with that name as the message.
			if(dbParameter == "XML")
			{
				return "XML";
			}
			else
			{
				throw new System.ArgumentException(dbParameter);
			}
		}
		#endregion
	}
}
