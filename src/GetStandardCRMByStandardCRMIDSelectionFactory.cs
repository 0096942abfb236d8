/*
 * Builds the stored-procedure command that fetches one StandardCRM by its ID. It also maps a
 * procedure parameter name back to a property name for validation errors raised during that call.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetStandardCRMByStandardCRMIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<int> Members

		public DbCommand ConstructSelectCommand(Database db, int standardCRMID)
		{
			DbCommand selectCommand = db.GetStoredProcCommand("GetStandardCRMByStandardCRMID");
			// The int ID is declared as Int64, and widening from int keeps every value unchanged.
			db.AddInParameter(selectCommand, "standardCRMID", DbType.Int64, standardCRMID);
			return selectCommand;
		}
		
		#endregion
	
		#region IDbParameterNameToDomainPropertyMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
		 	{
				case "standardCRMID" : return "standardCRMID";
				// Only standardCRMID is recognised, and any other name throws ArgumentException
				// carrying that name.
				default : throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,  GenericResources.InvalidParameterName), dbParameter);
			}
		}
		
		#endregion
	}
}
