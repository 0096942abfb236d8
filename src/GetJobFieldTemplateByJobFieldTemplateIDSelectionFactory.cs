/*
 * Builds the command for the GetJobFieldTemplateByJobFieldTemplateID stored procedure, with the
 * requested ID as its only input parameter, and maps that one parameter name back to a property
 * name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates DBCommand for reading Domain Object
	/// </summary>
	internal sealed class GetJobFieldTemplateByJobFieldTemplateIDSelectionFactory: ISelectionFactory<int>, IDbToBusinessEntityNameMapper
		{
		#region ISelectionFactory Members
		
		///<summary>
		///</summary>
		///<param name="db"></param>
		///<param name="jobFieldTemplateID"></param>
		///<returns></returns>
		public DbCommand ConstructSelectCommand(Database db, int jobFieldTemplateID)
		{
			DbCommand command = db.GetStoredProcCommand("GetJobFieldTemplateByJobFieldTemplateID");
			
			// The ID is bound as Int32 under the name jobFieldTemplateID, and the mapper below
			// must recognise exactly the same spelling.
			db.AddInParameter(command, "jobFieldTemplateID", DbType.Int32, jobFieldTemplateID);
			
			return command;
		}
		
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "jobFieldTemplateID":
					// The name is returned unchanged, lower-case first letter included, and any
					// other name throws.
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
