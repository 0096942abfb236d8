using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>		
    /// This is the class for NormaliseSetDetailDeleteFactory data access component.
    /// This component interacts with sql database via Enterprise Library Data.
    /// </summary>		
	internal sealed class NormaliseSetDetailDeleteFactory: IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
         /// <summary>
         /// ConstructDeleteCommand is an method for NormaliseSetDetailDeleteFactory data access component.
         /// This component interacts with sql database via Enterprise Library Data.
         /// </summary>
		 public DbCommand ConstructDeleteCommand(Database db, System.Int32 normaliseSetDetailID) 
         {
			var deleteCommand = db.GetStoredProcCommand("DeleteNormaliseSetDetail");
            // Only the ID is sent, so whether a missing row is an error is decided by the
            // procedure.
            db.AddInParameter(deleteCommand, "normaliseSetDetailID",DbType.Int32, normaliseSetDetailID);
			return deleteCommand;
		 }
         /// <summary>
         /// MapDbParameterToBusinessEntityProperty method to map DB parameters to BusinessEntities .
         /// </summary>
		 public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		 {
			 switch(dbParameter)
			 {
				// This name must match the one the delete procedure puts in front of the colon in
				// its validation message.
				case "normaliseSetDetailID":
                   return "normaliseSetDetailID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			 }
		 }
	}
}
