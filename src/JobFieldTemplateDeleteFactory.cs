using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates DBCommand to DELETE an existing Domain Object.
	/// </summary>
	internal sealed class JobFieldTemplateDeleteFactory: IDeleteFactory<System.Int32>, IDbToBusinessEntityNameMapper
		{
		#region IDeleteFactory Members

		/// <summary>
		/// Constructs a DBCommand to DELETE a Domain Object.
		/// </summary>
		/// <param name="db">A database connection.</param>
		/// <param name="jobFieldTemplateID">The ID of the Domain Object to delete.</param>
		/// <returns>A DBCommand used to Delete a Domain Object.</returns>
		public DbCommand ConstructDeleteCommand(Database db, System.Int32 jobFieldTemplateID)
		{
			// Deletes by key only. What happens when no row matches is up to the procedure,
			// because this method only builds the command.
			DbCommand command = db.GetStoredProcCommand("DeleteJobFieldTemplate");
			
			db.AddInParameter(command, "jobFieldTemplateID", DbType.Int32, jobFieldTemplateID);
			
			return command;
		}
		
		#endregion
		
		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Only jobFieldTemplateID is known. Any other name throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "jobFieldTemplateID":
					return "jobFieldTemplateID";
				
				default:
					{
						throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}
		#endregion
	}
}
