/*
 * Builds the DeleteLimitType stored procedure command for one LimitType ID and maps its single
 * parameter name back to the property for error reporting.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class LimitTypeDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
   {
      public LimitTypeDeleteFactory()
      {
      }
      
      
      public DbCommand ConstructDeleteCommand(Database db, Int32 LimitTypeID)
      {
         var cmd = db.GetStoredProcCommand("DeleteLimitType");
         // The name LimitTypeID must match the case label below exactly, because string switch
         // comparison is case-sensitive.
         db.AddInParameter(cmd, "LimitTypeID", DbType.Int32, LimitTypeID);
         return cmd;
      }

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         switch (dbParameter)
         {
            case "LimitTypeID":
               return "LimitTypeID";
            default:
               throw new ArgumentException(string.Format(GenericResources.InvalidParameterName),
                  dbParameter);
         }
      }
   }
}
