/*
 * Builds the command that deletes one dashboard access row by its integer key through the
 * DeleteDashboardAccess stored procedure. It also maps that procedure's only parameter name back
 * to the entity property, so the repository can report a validation error against it.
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
   internal sealed class DashboardAccessDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
   {
      #region IDeleteFactory<int> Members

      public DbCommand ConstructDeleteCommand(Database database, int DashboardAccessID)
      {
         DbCommand command = database.GetStoredProcCommand("DeleteDashboardAccess");

         // The key is always added, since an int argument has no null case to skip.
         database.AddInParameter(command, "DashboardAccessID", DbType.Int32, DashboardAccessID);

         return command;
      }

      #endregion //IDeleteFactory<int> Members

      #region IDbToBusinessEntityNameMapper Members

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         // Any name other than the single key parameter is unknown here and raises
         // ArgumentException.
         switch (dbParameter)
         {
            case "DashboardAccessID":
               return "DashboardAccessID";
            default:
               throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
         }
      }

      #endregion //IDbToBusinessEntityNameMapper Members
   }
}
