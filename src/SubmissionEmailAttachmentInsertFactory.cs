/*
 * Builds the InsertSubmissionEmailAttachment stored procedure command from an entity, then copies
 * the generated ID back into that entity after the command has run. ConstructInsertCommand adds
 * thirteen input parameters and one Int32 output parameter. Output values exist only after
 * execution, so SetNewID comes afterwards and must receive the same command.
 * MapDbParameterToBusinessEntityProperty translates parameter names to entity property names and
 * throws for unknown ones. SubmissionEmailAttachmentID is never sent as an input; its value comes
 * only from the output parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;
	using System.Security.Permissions;

	/// <summary>
	/// Summary description for SubmissionEmailAttachmentInsertFactory.
	/// </summary>
	internal  sealed class SubmissionEmailAttachmentInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SubmissionEmailAttachment>
	{
		/// <summary>
		/// Insert the SubmissionEmailAttachment.
		/// </summary>
		/// 
		/// <param name="submissionEmailAttachment"> SubmissionEmailAttachment </param>
		public DbCommand ConstructInsertCommand(Database db, SubmissionEmailAttachment submissionEmailAttachment)
		{
			// The entity's existing SubmissionEmailAttachmentID is not used when building the
			// command.
			DbCommand command = db.GetStoredProcCommand("InsertSubmissionEmailAttachment");
			
			// For each nullable field, a null value takes the branch that adds the parameter by
			// name and type only; a set value is passed through.
			if (null == submissionEmailAttachment.FileName)
				db.AddInParameter(command, "fileName", DbType.String);
			else
				db.AddInParameter(command, "fileName", DbType.String, submissionEmailAttachment.FileName);
			
			if (null == submissionEmailAttachment.FileType)
				db.AddInParameter(command, "fileType", DbType.String);
			else
				db.AddInParameter(command, "fileType", DbType.String, submissionEmailAttachment.FileType);
			
			// Content is sent as Binary, and a null array registers the parameter without a value.
			if (submissionEmailAttachment.Content == null)
				db.AddInParameter(command, "content", DbType.Binary);
			else
				db.AddInParameter(command, "content", DbType.Binary, submissionEmailAttachment.Content);
			
			if (null == submissionEmailAttachment.StatusID)
				db.AddInParameter(command, "statusID", DbType.Int32);
			else
				db.AddInParameter(command, "statusID", DbType.Int32, submissionEmailAttachment.StatusID);
			
			if (null == submissionEmailAttachment.FormID)
				db.AddInParameter(command, "formID", DbType.Int32);
			else
				db.AddInParameter(command, "formID", DbType.Int32, submissionEmailAttachment.FormID);
			
			// SubmissionEmailID is the one input passed without a null branch.
			db.AddInParameter(command, "submissionEmailID", DbType.Int32, submissionEmailAttachment.SubmissionEmailID);
			
			if (null == submissionEmailAttachment.JobID)
				db.AddInParameter(command, "jobID", DbType.Int64);
			else
				db.AddInParameter(command, "jobID", DbType.Int64, submissionEmailAttachment.JobID);
			
			if (null == submissionEmailAttachment.JobName)
				db.AddInParameter(command, "jobName", DbType.String);
			else
				db.AddInParameter(command, "jobName", DbType.String, submissionEmailAttachment.JobName);
			
			if (null == submissionEmailAttachment.Flags)
				db.AddInParameter(command, "flags", DbType.Int32);
			else
				db.AddInParameter(command, "flags", DbType.Int32, submissionEmailAttachment.Flags);
		
			// CreatedOn and LastUpdatedOn are supplied by the caller; nothing here fills them with
			// the current time.
			if (null == submissionEmailAttachment.CreatedOn)
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, submissionEmailAttachment.CreatedOn);
			
			if (null == submissionEmailAttachment.CreatedBy)
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, submissionEmailAttachment.CreatedBy);
			
			if (null == submissionEmailAttachment.LastUpdatedOn)
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, submissionEmailAttachment.LastUpdatedOn);
			
			if (null == submissionEmailAttachment.LastUpdatedBy)
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, submissionEmailAttachment.LastUpdatedBy);

			// The output parameter is declared as Int32 with size 4, the byte width of an Int32.
			db.AddOutParameter(command, "submissionEmailAttachmentID", DbType.Int32, 4);
			return command;
		}
		public void SetNewID(Database db, DbCommand command, SubmissionEmailAttachment submissionEmailAttachment)
		{
			// The output value is unboxed directly to int, so a DBNull or non-Int32 value throws
			// InvalidCastException instead of producing an ID.
			int submissionEmailAttachmentID = (int)db.GetParameterValue(command, "SubmissionEmailAttachmentID");
			// The new ID is written onto the entity that was passed in, so the caller's own object
			// gains its key after the insert.
			submissionEmailAttachment.SubmissionEmailAttachmentID = submissionEmailAttachmentID;			
		}
		/// <summary>
		/// Map the DataBase parameter to deparameterized Business Entity Property.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive. The mapper also knows the output parameter's name,
			// giving fourteen names in all.
			switch(dbParameter) 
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
				// "content" maps to Content, which holds the raw attachment bytes sent as Binary.
				case "content":
				{
					return "Content";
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
				case "createdOn":
				{
					return "CreatedOn";
				}
				case "createdBy":
				{
					return "CreatedBy";
				}
				case "lastUpdatedOn":
				{
					return "LastUpdatedOn";
				}
				case "lastUpdatedBy":
				{
					return "LastUpdatedBy";
				}
				default:
				{
					// Any other name, including null, ends here with an ArgumentException naming
					// the unknown parameter.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter);
				}
			}
		}
	}
}
