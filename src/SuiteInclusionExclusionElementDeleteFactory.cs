/*
 * Builds the command for the DeleteSuiteInclusionExclusionElement stored procedure from an element
 * id, and maps that command's single parameter name back to the entity property, so a validation
 * error raised during a delete is reported against SuiteInclusionExclusionElementID.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	#region Using Directives

	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;

	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	using Microsoft.Practices.EnterpriseLibrary.Data;

	#endregion
	
	// Factory to construct a delete sql command
	internal sealed class SuiteInclusionExclusionElementDeleteFactory : IDeleteFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members

		public DbCommand ConstructDeleteCommand(Database db, int SuiteInclusionExclusionElementID)
		{
			// Create the command
			DbCommand command = db.GetStoredProcCommand("DeleteSuiteInclusionExclusionElement");

			// Unlike the other factories, this factory capitalises the parameter name, and the
			// mapper's only case uses that same spelling.
			db.AddInParameter(command, "SuiteInclusionExclusionElementID", DbType.Int32, SuiteInclusionExclusionElementID);
				

			return command;
		}
		#endregion
		
		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "SuiteInclusionExclusionElementID":
					return "SuiteInclusionExclusionElementID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, 
																GenericResources.InvalidParameterName, 
																new object[] { }), 
													dbParameter);
			}
		}

		#endregion
	}
}
