/*
 * Builds the command for the GetJobFieldTemplateSearch stored procedure from a search identity,
 * binding seven entity fields plus page number, page size and sort key as typed input parameters.
 * The mapper translates each of those ten parameter names back to a property name and throws for
 * any other name.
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
	internal sealed class GetJobFieldTemplateSearchSelectionFactory: ISelectionFactory<GetJobFieldTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
		{
		#region ISelectionFactory Members
		
		///<summary>
		///</summary>
		///<param name="db"></param>
		///<param name="domainObject"></param>
		///<returns></returns>
		public DbCommand ConstructSelectCommand(Database db, GetJobFieldTemplateSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetJobFieldTemplateSearch");
			
			db.AddInParameter(command, "jobFieldTemplateID", DbType.Int32, domainObject.JobFieldTemplateID);
			
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			
			db.AddInParameter(command, "jobFieldTemplateName", DbType.String, domainObject.JobFieldTemplateName);
			
			db.AddInParameter(command, "jobFieldTemplateDescription", DbType.String, domainObject.JobFieldTemplateDescription);
			
			db.AddInParameter(command, "target", DbType.String, domainObject.Target);
			
			db.AddInParameter(command, "labDefault", DbType.Boolean, domainObject.LabDefault);
			
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			
			// Paging and ordering are passed as ordinary parameters, and the procedure decides how
			// currentPage is numbered.
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			
			return command;
		}
		
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "jobFieldTemplateID":
					// Unlike the other nine cases, the ID parameter name is returned unchanged,
					// with its lower-case first letter.
					return "jobFieldTemplateID";
				
				case "locationID":
                    return "LocationID";
                
				case "jobFieldTemplateName":
                    return "JobFieldTemplateName";
                
				case "jobFieldTemplateDescription":
                    return "JobFieldTemplateDescription";
                
				case "target":
                    return "Target";
                
				case "labDefault":
                    return "LabDefault";
                
				case "active":
                    return "Active";
                
				case "currentPage":
                    return "CurrentPage";
                
				case "pageSize":
                    return "PageSize";
                
				case "sortBy":
                    return "SortBy";
                
				default:
					{
						throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}
		#endregion
	}

}
