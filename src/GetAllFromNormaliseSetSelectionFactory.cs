using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>		
    /// This is the class for GetAllFromNormaliseSetSelectionFactory data access component.
    /// This component interacts with sql database via Enterprise Library Data.
    /// </summary>		
	internal sealed class GetAllFromNormaliseSetSelectionFactory: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
         /// <summary>
         /// ConstructSelectCommand is an method for GetAllFromNormaliseSetSelectionFactory data access component.
         /// This component interacts with sql database via Enterprise Library Data.
         /// </summary>
		 public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
         {
			// This takes no parameters, so the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromNormaliseSet");
		 }
         /// <summary>
         /// MapDbParameterToBusinessEntityProperty method to map DB parameters to BusinessEntities .
         /// </summary>
		 public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		 {
             // There are no parameters to map, so any name reported by a validation error throws
             // ArgumentException instead.
             throw new ArgumentException(dbParameter);
		 }
	}
}
