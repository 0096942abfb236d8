namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System;
	using System.Data.Common;
	using System.Globalization;
	using System.Security.Permissions;
	/// <summary>
	/// Summary description for GetAllFromSubmissionEmailAttachmentSelectionFactory.
	/// </summary>
	internal  sealed class GetAllFromSubmissionEmailAttachmentSelectionFactory : ISelectionFactory<NullableIdentity>,
		                                          IDbToBusinessEntityNameMapper
	{

		/// <summary>
		/// Send the command to get all SubmissionEmailAttachment   .
		/// </summary>
		/// 
		/// <param name="nullableIdentity"> NullableIdentity </param> 
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The procedure takes no parameters, so the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromSubmissionEmailAttachment");
		}

		/// <summary>
		/// Map the DataBase parameter to deparameterized Business Entity Property.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			 // This mapper always throws, because the command has no parameters that could map to
			 // a property.
			 throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			
		   }
	}
}
