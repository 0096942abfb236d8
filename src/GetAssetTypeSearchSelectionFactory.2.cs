/*
 * Builds the GetAssetTypeSearch stored procedure call from a search identity object and maps its
 * parameter names to property names for validation error reporting. Filters, paging and sort order
 * all travel as parameters of this one call.
 */
#region Using directives

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion //using directives

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class GetAssetTypeSearchSelectionFactory : ISelectionFactory<GetAssetTypeSearchIdentity>, IDbToBusinessEntityNameMapper
   {
      #region ISelectionFactory<GetAssetTypeSearchIdentity> Members

      public DbCommand ConstructSelectCommand(Database database, GetAssetTypeSearchIdentity domainObject)
      {
         // Unlike the DashboardAccess insert and update factories, this adds every parameter
         // whatever its value, so an unset filter is still passed to the procedure rather than
         // left out.
         DbCommand command = database.GetStoredProcCommand("GetAssetTypeSearch");

         //---Add InParameters    
         database.AddInParameter(command, "assetTypeID", DbType.Int32, domainObject.AssetTypeID); 
         database.AddInParameter(command, "assetTypeName", DbType.String, domainObject.AssetTypeName); 
         database.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags); 
         // DivisionID is sent as a 16-bit Int16, unlike the other numeric filters, which are sent
         // as Int32.
         database.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID); 
         database.AddInParameter(command, "active", DbType.Boolean, domainObject.Active); 
         // currentPage, pageSize and sortBy decide which slice of the result comes back and in
         // what order; the procedure interprets them.
         database.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage); 
         database.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize); 
         database.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy); 

         return command;
      }

      #endregion //ISelectionFactory<GetAssetTypeSearchIdentity> Members

      #region IDbToBusinessEntityNameMapper Members

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         // Maps each parameter name to its property by capitalising the first letter, for example
         // divisionID becomes DivisionID; names not listed raise ArgumentException.
         switch (dbParameter)
         {
         case "assetTypeID":
             return "AssetTypeID";
         case "assetTypeName":
             return "AssetTypeName";
         case "flags":
             return "Flags";
         case "divisionID":
             return "DivisionID";
         case "active":
             return "Active";
         case "currentPage":
             return "CurrentPage";
         case "pageSize":
             return "PageSize";
         case "sortBy":
             return "SortBy";
         default:
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
         }
      }

      #endregion //IDbToBusinessEntityNameMapper Members
   }
}
