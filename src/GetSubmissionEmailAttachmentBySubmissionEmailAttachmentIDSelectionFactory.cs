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
	/// Summary description for GetSubmissionEmailAttachmentBySubmissionEmailAttachmentIDSelectionFactory.
	/// </summary>
	internal  sealed class GetSubmissionEmailAttachmentBySubmissionEmailAttachmentIDSelectionFactory : ISelectionFactory<int>,
		                                          IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Send the command to get the Business Entity of SubmissionEmailAttachment  matching the where criteria(s) to the database .
		/// </summary>
		/// 
		/// <param name="SubmissionEmailAttachmentID"> int </param>
		public DbCommand ConstructSelectCommand(Database db, int SubmissionEmailAttachmentID)
		{
			DbCommand command = db.GetStoredProcCommand("GetSubmissionEmailAttachmentBySubmissionEmailAttachmentID");

			// This parameter name starts with an upper-case letter, unlike most others here. The
			// mapper case below must use the same spelling.
			db.AddInParameter(command, "SubmissionEmailAttachmentID", DbType.Int32, SubmissionEmailAttachmentID);

			return command;
		}

		/// <summary>
		/// Map the DataBase parameter to deparameterized Business Entity Property.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The case is matched exactly; the lower-case "submissionEmailAttachmentID" would
				// throw.
				case "SubmissionEmailAttachmentID":
					{
						return "SubmissionEmailAttachmentID";
					}
				default:
					{
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		 }

	}
}
