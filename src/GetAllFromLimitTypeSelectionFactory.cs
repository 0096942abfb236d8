/*
 * Builds the parameterless command that runs the GetAllFromLimitType stored procedure; the
 * NullableIdentity argument is ignored.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class GetAllFromLimitTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
   {   
      public GetAllFromLimitTypeSelectionFactory()
      {
      }

      public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
      {  
         return db.GetStoredProcCommand("GetAllFromLimitType");
      }

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         // The command sends no parameters, so there is no name to map and every call throws.
         // dbParameter is passed as the exception's parameter name.
         throw new ArgumentException(string.Format(GenericResources.InvalidParameterName),
            dbParameter);
      }
   }


}
