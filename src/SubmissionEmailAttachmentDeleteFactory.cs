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
	/// Summary description for SubmissionEmailAttachmentDeleteFactory.
	/// </summary>
	internal  sealed class SubmissionEmailAttachmentDeleteFactory : IDeleteFactory<int>, 
                                      IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Construct the command to delete the SubmissionEmailAttachment.
		/// </summary>
		/// 
		/// <param name="db"> Database </param>
		/// <param name="SubmissionEmailAttachmentID"> int </param>
		public DbCommand ConstructDeleteCommand(Database db, int SubmissionEmailAttachmentID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteSubmissionEmailAttachment");
			
			// This parameter name starts with an upper-case letter and must match the procedure
			// and the mapper case below.
			db.AddInParameter(command, "SubmissionEmailAttachmentID", DbType.Int32, SubmissionEmailAttachmentID);

			return command;
		}
		/// <summary>
		/// Map the DataBase parameter to deparameterized Business Entity Property.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
           // Only the single ID parameter maps to a property; anything else throws.
           switch(dbParameter) 
                {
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
