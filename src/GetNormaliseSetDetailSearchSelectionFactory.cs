/*
 * Builds the command for the GetNormaliseSetDetailSearch stored procedure from a
 * GetNormaliseSetDetailSearchIdentity, one input parameter per property. It also maps parameter
 * names for NormaliseSetDetailRepository's HandleSqlException when the search fails with a
 * validation error. Filtering, flag comparison, paging and sorting all happen in the procedure.
 * This class only passes the values through.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>		
    /// This is the class for GetNormaliseSetDetailSearchSelectionFactory data access component.
    /// This component interacts with sql database via Enterprise Library Data.
    /// </summary>		
	internal sealed class GetNormaliseSetDetailSearchSelectionFactory: ISelectionFactory<GetNormaliseSetDetailSearchIdentity>, IDbToBusinessEntityNameMapper
	{
         /// <summary>
         /// ConstructSelectCommand is an method for GetNormaliseSetDetailSearchSelectionFactory data access component.
         /// This component interacts with sql database via Enterprise Library Data.
         /// </summary>
		 public DbCommand ConstructSelectCommand(Database db, GetNormaliseSetDetailSearchIdentity domainObject)
         {
			// The parameter names added below must match the procedure's declared parameters.
			var selectCommand = db.GetStoredProcCommand("GetNormaliseSetDetailSearch");
            // Nullable values are handed to AddInParameter as they are, with no null branch. This
            // differs from the insert and update factories.
            db.AddInParameter(selectCommand, "include",DbType.Boolean, domainObject.Include);
            db.AddInParameter(selectCommand, "normaliseSetID",DbType.Int32, domainObject.NormaliseSetID);
            db.AddInParameter(selectCommand, "flags",DbType.Int32, domainObject.Flags);
            db.AddInParameter(selectCommand, "flagsOperator",DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(selectCommand, "elementSymbol",DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(selectCommand, "equation",DbType.String, domainObject.Equation);
            // currentPage, pageSize and sortBy are not checked or defaulted here. Their meaning is
            // left to the procedure.
            db.AddInParameter(selectCommand, "currentPage",DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize",DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectCommand, "sortBy",DbType.String, domainObject.SortBy);
			return selectCommand;
		 }
         /// <summary>
         /// MapDbParameterToBusinessEntityProperty method to map DB parameters to BusinessEntities .
         /// </summary>
		 public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		 {
			 // Returns each known name unchanged. When the procedure raises a validation error
			 // such as "pageSize:invalid", HandleSqlException splits the message at the colon and
			 // reports "pageSize", in its camelCase form, with the message "invalid". Any name not
			 // listed throws ArgumentException.
			 switch(dbParameter)
			 {
				case "include":
                   return "include";
				case "normaliseSetID":
                   return "normaliseSetID";
				case "flags":
                   return "flags";
				case "flagsOperator":
                   return "flagsOperator";
				case "elementSymbol":
                   return "elementSymbol";
				case "equation":
                   return "equation";
				case "currentPage":
                   return "currentPage";
				case "pageSize":
                   return "pageSize";
				case "sortBy":
                   return "sortBy";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			 }
		 }
	}
}
