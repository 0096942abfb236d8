/*
 * Builds the GetDashboardAccessByDashboardAccessIDs call for a list of keys, sending the whole
 * list as one text parameter. It also maps that parameter's name for error reporting.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion //using directives

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class GetDashboardAccessByDashboardAccessIDsSelectionFactory : ISelectionFactory<List<int>>, IDbToBusinessEntityNameMapper
   {
      #region ISelectionFactory<List<int>> Members

      public DbCommand ConstructSelectCommand(Database database, List<int> DashboardAccessIDs)
      {
         DbCommand command = database.GetStoredProcCommand("GetDashboardAccessByDashboardAccessIDs");

         // string.Join writes the keys in list order, separated by commas; for example, the list
         // 3, 7, 12 becomes the text 3,7,12. An empty list becomes an empty string, and splitting
         // the text back into keys is left to the procedure.
         database.AddInParameter(command, "DashboardAccessIDs", DbType.String, string.Join(",", DashboardAccessIDs));

         return command;
      }

      #endregion //ISelectionFactory<List<int>> Members

      #region IDbToBusinessEntityNameMapper Members

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         switch (dbParameter)
         {
            // Only the list parameter's own name maps, unchanged; anything else raises
            // ArgumentException.
            case "DashboardAccessIDs":
               return "DashboardAccessIDs";
            default:
               throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
         }
      }

      #endregion //IDbToBusinessEntityNameMapper Members
   }
}
