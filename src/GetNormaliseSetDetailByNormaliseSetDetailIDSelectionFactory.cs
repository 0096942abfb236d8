using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>		
    /// This is the class for GetNormaliseSetDetailByNormaliseSetDetailIDSelectionFactory data access component.
    /// This component interacts with sql database via Enterprise Library Data.
    /// </summary>		
	internal sealed class GetNormaliseSetDetailByNormaliseSetDetailIDSelectionFactory: ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
         /// <summary>
         /// ConstructSelectCommand is an method for GetNormaliseSetDetailByNormaliseSetDetailIDSelectionFactory data access component.
         /// This component interacts with sql database via Enterprise Library Data.
         /// </summary>
		 public DbCommand ConstructSelectCommand(Database db, System.Int32 normaliseSetDetailID) 
         {
			// The procedure name must match the stored procedure exactly, since the command is
			// sent by name rather than as SQL text.
			var selectCommand = db.GetStoredProcCommand("GetNormaliseSetDetailByNormaliseSetDetailID");
            // The parameter name is the key the mapper below translates, so renaming it here means
            // adding the same name to the switch.
            db.AddInParameter(selectCommand, "normaliseSetDetailID",DbType.Int32, normaliseSetDetailID);
			return selectCommand;
		 }
         /// <summary>
         /// MapDbParameterToBusinessEntityProperty method to map DB parameters to BusinessEntities .
         /// </summary>
		 public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		 {
			 // Used when a validation error names a parameter; any name not listed throws
			 // ArgumentException instead of a validation exception.
			 switch(dbParameter)
			 {
				case "normaliseSetDetailID":
                   return "normaliseSetDetailID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			 }
		 }
	}
}
