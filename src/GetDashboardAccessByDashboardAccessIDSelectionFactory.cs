/*
 * Builds the GetDashboardAccessByDashboardAccessID call for a single key and maps its one
 * parameter name for error reporting.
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
   internal sealed class GetDashboardAccessByDashboardAccessIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
   {
      #region ISelectionFactory<int> Members

      public DbCommand ConstructSelectCommand(Database database, int DashboardAccessID)
      {
         DbCommand command = database.GetStoredProcCommand("GetDashboardAccessByDashboardAccessID");

         // The key is sent as a 32-bit integer under the same name the mapper below accepts, so a
         // validation message naming that parameter resolves to the DashboardAccessID property.
         database.AddInParameter(command, "DashboardAccessID", DbType.Int32, DashboardAccessID);

         return command;
      }

      #endregion //ISelectionFactory<int> Members

      #region IDbToBusinessEntityNameMapper Members

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         // The parameter name and the property name are spelled the same here, so the mapping
         // passes the name through unchanged; any other name raises ArgumentException.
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
