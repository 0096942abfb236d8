/*
 * Builds the stored procedure command for the attachment search and maps its parameter names back
 * to properties of GetSubmissionEmailAttachmentSearchIdentity. ConstructSelectCommand copies
 * twelve identity properties into twelve input parameters, and
 * GetSubmissionEmailAttachmentSearchFactory reads the rows that come back.
 * MapDbParameterToBusinessEntityProperty does the reverse lookup, from a parameter name to the
 * property it was filled from, and rejects any name it does not know.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;
	using System.Security.Permissions;
	/// <summary>
	/// Summary description for GetSubmissionEmailAttachmentSearchSelectionFactory.
	/// </summary>
	internal  sealed class GetSubmissionEmailAttachmentSearchSelectionFactory : ISelectionFactory<GetSubmissionEmailAttachmentSearchIdentity>,
		                                          IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Send the command to get the Business Entity of SubmissionEmailAttachment  matching the where criteria(s) to the database .
		/// </summary>
		/// 
		/// <param name="domainObject"> GetSubmissionEmailAttachmentSearchIdentity </param> 
		public DbCommand ConstructSelectCommand(Database db, GetSubmissionEmailAttachmentSearchIdentity domainObject)
		{
		        // The command only names the procedure; it is created by the database object and
		        // is not run here.
		        DbCommand command = db.GetStoredProcCommand("GetSubmissionEmailAttachmentSearch");

		// Nullable identity values are passed straight through; unlike the insert factory, no
		// separate branch is taken for null values.
		db.AddInParameter(command, "submissionEmailAttachmentID", DbType.Int32, domainObject.SubmissionEmailAttachmentID);
		db.AddInParameter(command, "fileName", DbType.String, domainObject.FileName);
		db.AddInParameter(command, "fileType", DbType.String, domainObject.FileType);
		db.AddInParameter(command, "statusID", DbType.Int32, domainObject.StatusID);
		db.AddInParameter(command, "formID", DbType.Int32, domainObject.FormID);
		db.AddInParameter(command, "submissionEmailID", DbType.Int32, domainObject.SubmissionEmailID);
		db.AddInParameter(command, "jobID", DbType.Int64, domainObject.JobID);
		db.AddInParameter(command, "jobName", DbType.String, domainObject.JobName);
		db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
		// currentPage and pageSize go to the procedure unchanged, with no range check, so zero or
		// negative values are left to the procedure to handle.
		db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
		db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
		db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
		
		return command;
		}

		/// <summary>
		/// Map the DataBase parameter to deparameterized Business Entity Property.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive: "submissionEmailAttachmentID" maps, but
			// "SubmissionEmailAttachmentID" falls to the default and throws.
			switch (dbParameter) 
			{
				case "submissionEmailAttachmentID":
				{
					return "SubmissionEmailAttachmentID";
				}
				case "fileName":
				{
					return "FileName";
				}
				case "fileType":
				{
					return "FileType";
				}
				case "statusID":
				{
					return "StatusID";
				}
				case "formID":
				{
					return "FormID";
				}
				case "submissionEmailID":
				{
					return "SubmissionEmailID";
				}
				case "jobID":
				{
					return "JobID";
				}
				case "jobName":
				{
					return "JobName";
				}
				case "flags":
				{
					return "Flags";
				}
				case "currentPage":
				{
					return "CurrentPage";
				}
				case "pageSize":
				{
					return "PageSize";
				}
				case "sortBy":
				{
					return "SortBy";
				}
				default:
				{
					// The unknown name is passed as the exception's parameter name, and the
					// message comes from GenericResources.InvalidParameterName.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter);
                }
			}
		 }
	}
}
