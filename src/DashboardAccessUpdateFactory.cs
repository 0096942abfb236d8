/*
 * Turns a DashboardAccess entity into a call to the UpdateDashboardAccess stored procedure. It
 * also maps that procedure's parameter names back to entity properties, so a validation error
 * raised by the database can be reported against the right property. The class has no fields, so
 * one instance can build any number of commands.
 */
#region Using directives

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

#endregion //using directives

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal class DashboardAccessUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<DashboardAccess>
   {
      #region IUpdateFactory<DashboardAccess> Members

      public DbCommand ConstructUpdateCommand(Database database, DashboardAccess dashboardAccess)
      {
         // The key that identifies the row is added unconditionally, unlike every field after it.
         DbCommand command = database.GetStoredProcCommand("UpdateDashboardAccess");

         //---Add InParameters
         database.AddInParameter(command, "dashboardAccessID", DbType.Int32, dashboardAccess.DashboardAccessID); 
         // Each remaining field is sent only when it has a value. A null string or an empty
         // nullable is left out of the call rather than passed as NULL, so this factory cannot by
         // itself clear a column, and the procedure decides how to handle a missing parameter.
         if (dashboardAccess.DashboardID.HasValue) database.AddInParameter(command, "dashboardID", DbType.Int32, dashboardAccess.DashboardID); 
         if (dashboardAccess.BelongsTo != null) database.AddInParameter(command, "belongsTo", DbType.String, dashboardAccess.BelongsTo); 
         if (dashboardAccess.BelongsToColumn != null) database.AddInParameter(command, "belongsToColumn", DbType.String, dashboardAccess.BelongsToColumn); 
         if (dashboardAccess.BelongsToID != null) database.AddInParameter(command, "belongsToID", DbType.String, dashboardAccess.BelongsToID); 
         if (dashboardAccess.BelongsToKey != null) database.AddInParameter(command, "belongsToKey", DbType.String, dashboardAccess.BelongsToKey); 
         if (dashboardAccess.BelongsToKeyColumn != null) database.AddInParameter(command, "belongsToKeyColumn", DbType.String, dashboardAccess.BelongsToKeyColumn); 
         if (dashboardAccess.BelongsToKeyID != null) database.AddInParameter(command, "belongsToKeyID", DbType.String, dashboardAccess.BelongsToKeyID); 
         if (dashboardAccess.Priority.HasValue) database.AddInParameter(command, "priority", DbType.Int32, dashboardAccess.Priority); 
         // Because Active is checked with HasValue, false is still sent; only an unset value is
         // skipped.
         if (dashboardAccess.Active.HasValue) database.AddInParameter(command, "active", DbType.Boolean, dashboardAccess.Active); 
         if (dashboardAccess.CreatedBy != null) database.AddInParameter(command, "createdBy", DbType.String, dashboardAccess.CreatedBy); 
         if (dashboardAccess.CreatedOn.HasValue) database.AddInParameter(command, "createdOn", DbType.DateTime, dashboardAccess.CreatedOn); 
         if (dashboardAccess.LastUpdatedBy != null) database.AddInParameter(command, "lastUpdatedBy", DbType.String, dashboardAccess.LastUpdatedBy); 
         if (dashboardAccess.LastUpdatedOn.HasValue) database.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, dashboardAccess.LastUpdatedOn); 

         return command;
      }

      #endregion //IUpdateFactory<DashboardAccess> Members

      #region IDbToBusinessEntityNameMapper Members

      /// <summary>
      /// Maps camel-case parameter names to properties by capitalising the first letter, for
      /// example lastUpdatedOn becomes LastUpdatedOn. The repository's SQL error handler calls this
      /// with the name taken from a validation message, and any name not listed raises
      /// ArgumentException.
      /// </summary>
      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         switch (dbParameter)
         {
            case "dashboardAccessID":
               return "DashboardAccessID";
            case "dashboardID":
               return "DashboardID";
            case "belongsTo":
               return "BelongsTo";
            case "belongsToColumn":
               return "BelongsToColumn";
            case "belongsToID":
               return "BelongsToID";
            case "belongsToKey":
               return "BelongsToKey";
            case "belongsToKeyColumn":
               return "BelongsToKeyColumn";
            case "belongsToKeyID":
               return "BelongsToKeyID";
            case "priority":
               return "Priority";
            case "active":
               return "Active";
            case "createdBy":
               return "CreatedBy";
            case "createdOn":
               return "CreatedOn";
            case "lastUpdatedBy":
               return "LastUpdatedBy";
            case "lastUpdatedOn":
               return "LastUpdatedOn";
            default:
               throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
         }
      }

      #endregion //IDbToBusinessEntityNameMapper Members
   }
}
