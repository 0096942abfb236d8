using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>		
    /// This is the class for GetNormaliseSetByNormaliseSetIDSelectionFactory data access component.
    /// This component interacts with sql database via Enterprise Library Data.
    /// </summary>		
	internal sealed class GetNormaliseSetByNormaliseSetIDSelectionFactory: ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
         /// <summary>
         /// ConstructSelectCommand is an method for GetNormaliseSetByNormaliseSetIDSelectionFactory data access component.
         /// This component interacts with sql database via Enterprise Library Data.
         /// </summary>
		 public DbCommand ConstructSelectCommand(Database db, System.Int32 normaliseSetID) 
         {
			var selectCommand = db.GetStoredProcCommand("GetNormaliseSetByNormaliseSetID");
            // The procedure's parameter must be named normaliseSetID.
            db.AddInParameter(selectCommand, "normaliseSetID",DbType.Int32, normaliseSetID);
			return selectCommand;
		 }
         /// <summary>
         /// MapDbParameterToBusinessEntityProperty method to map DB parameters to BusinessEntities .
         /// </summary>
		 public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		 {
			 switch(dbParameter)
			 {
				// The name is returned in camel case unchanged, so a validation error reports
				// "normaliseSetID" rather than a Pascal-case property name.
				case "normaliseSetID":
                   return "normaliseSetID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			 }
		 }
	}
}
