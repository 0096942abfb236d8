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
	/// Summary description for GetSubmissionEmailAttachmentsBySubmissionEmailIDSelectionFactory.
	/// </summary>
	internal  sealed class GetSubmissionEmailAttachmentsBySubmissionEmailIDSelectionFactory : ISelectionFactory<int>,
		                                          IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Send the command to get the Business Entity of SubmissionEmailAttachment  matching the where criteria(s) to the database .
		/// </summary>
		/// 
		/// <param name="submissionEmailID"> int </param>
		public DbCommand ConstructSelectCommand(Database db, int submissionEmailID)
		{
			DbCommand command = db.GetStoredProcCommand("GetSubmissionEmailAttachmentsBySubmissionEmailID");

			// The parameter name must match the stored procedure's parameter name and the case in
			// the mapper below.
			db.AddInParameter(command, "submissionEmailID", DbType.Int32, submissionEmailID);

			return command;
		}

		/// <summary>
		/// Map the DataBase parameter to deparameterized Business Entity Property.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			
			// Only submissionEmailID is known; any other name, including a different casing,
			// throws.
			switch (dbParameter)
			{
				case "submissionEmailID":
					{
						return "SubmissionEmailID";
					}
				default:
					{
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		 }

	}
}
