/*
 * Builds the command for the GetLimitTypeByLimitTypeID stored procedure and maps its one parameter
 * name back to the LimitType property for error reporting.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class GetLimitTypeByLimitTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
   {   
      public GetLimitTypeByLimitTypeIDSelectionFactory()
      {
      }
      
      public DbCommand ConstructSelectCommand(Database db, Int32 LimitTypeID)
      {  
         var cmd = db.GetStoredProcCommand("GetLimitTypeByLimitTypeID");
         // The name LimitTypeID must match the case label in the mapper below exactly.
         db.AddInParameter(cmd, "LimitTypeID", DbType.Int32, LimitTypeID);
         return cmd;
      }

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         // String switch comparison is case-sensitive, so "limitTypeID" falls to the default and
         // throws ArgumentException.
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
