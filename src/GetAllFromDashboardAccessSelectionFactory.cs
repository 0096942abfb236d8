/*
 * Supplies the parameterless GetAllFromDashboardAccess procedure call for the repository's
 * select-all. Because the call has no parameters, there is no name a validation message could
 * refer to.
 */
#region Using directives

using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion //using directives

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class GetAllFromDashboardAccessSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
   {
      #region ISelectionFactory<NullableIdentity> Members

      /// <summary>
      /// The NullableIdentity argument is not read; the command carries no parameters.
      /// </summary>
      public DbCommand ConstructSelectCommand(Database database, NullableIdentity nullableIdentity)
      {
         return database.GetStoredProcCommand("GetAllFromDashboardAccess");
      }

      #endregion //ISelectionFactory<NullableIdentity> Members

      #region IDbToBusinessEntityNameMapper Members

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         // Every name is unknown here, so any call raises ArgumentException.
         throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }

      #endregion //IDbToBusinessEntityNameMapper Members
   }
}
