/*
 * Builds the command that deletes one StandardCRM by ID through a stored procedure, and maps its
 * single parameter name for validation errors. StandardCRMRepository.Remove uses it for both jobs.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class StandardCRMDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<Int32> Members

		public DbCommand ConstructDeleteCommand(Database db, int standardCRMID)
		{
			DbCommand deleteCommand = db.GetStoredProcCommand("DeleteStandardCRM");
			db.AddInParameter(deleteCommand, "standardCRMID", DbType.Int32, standardCRMID);
			return deleteCommand;
		}
		
		#endregion
	
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
		 	{
				case "standardCRMID" : return "standardCRMID";
				// Any name other than standardCRMID throws ArgumentException.
				default : throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,  GenericResources.InvalidParameterName), dbParameter);
			}
		}
		
	}
}
