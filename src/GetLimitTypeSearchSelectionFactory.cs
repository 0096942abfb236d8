/*
 * Builds the GetLimitTypeSearch stored procedure command from a GetLimitTypeSearchIdentity and
 * maps its parameter names back to identity properties. ConstructSelectCommand adds seven input
 * parameters, one per identity property. The mapper has a case for each of them, so a validation
 * error naming any parameter can be tied to a property.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class GetLimitTypeSearchSelectionFactory : ISelectionFactory<GetLimitTypeSearchIdentity>, IDbToBusinessEntityNameMapper
   {   
      public GetLimitTypeSearchSelectionFactory()
      {
      }

      public DbCommand ConstructSelectCommand(Database db, GetLimitTypeSearchIdentity domainObject)
      {  
         var cmd = db.GetStoredProcCommand("GetLimitTypeSearch");
         // Values are passed as they are, nullable ints and null strings included. Unlike the
         // insert factories, there is no separate branch for null.
         db.AddInParameter(cmd, "limitTypeID", DbType.Int32, domainObject.LimitTypeID);
         db.AddInParameter(cmd, "limitTypeName", DbType.String, domainObject.LimitTypeName);
         db.AddInParameter(cmd, "condition", DbType.String, domainObject.Condition);
         db.AddInParameter(cmd, "appliesTo", DbType.String, domainObject.AppliesTo);
         db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
         db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
         db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
         return cmd;
      }

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         switch (dbParameter)
         {
            // Parameter names are camel case and property names Pascal case. A parameter added
            // above needs a case here, or errors naming it throw ArgumentException instead of
            // being mapped.
            case "limitTypeID":
               return "LimitTypeID";
            case "limitTypeName":
               return "LimitTypeName";
            case "condition":
               return "Condition";
            case "appliesTo":
               return "AppliesTo";
            case "currentPage":
               return "CurrentPage";
            case "pageSize":
               return "PageSize";
            case "sortBy":
               return "SortBy";
            default:
               throw new ArgumentException(string.Format(GenericResources.InvalidParameterName),
                  dbParameter);
         }
      }
   }
}
