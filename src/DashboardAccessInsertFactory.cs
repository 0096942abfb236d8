/*
 * Turns a DashboardAccess entity into a call to the InsertDashboardAccess stored procedure. After
 * that call has run, it copies the generated key from the output parameter back onto the same
 * entity. ConstructInsertCommand must run first, and the command must be executed before SetNewID,
 * because SetNewID only reads a value the database has filled in. The name mapper turns the
 * procedure's camel-case parameter names into the entity's property names, so a failed validation
 * can be tied to a property.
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
   internal sealed class DashboardAccessInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<DashboardAccess>
   {
      #region IInsertFactory<DashboardAccess> Members

      public DbCommand ConstructInsertCommand(Database database, DashboardAccess dashboardAccess)
      {
         // The key is not sent in; it comes back through an Int32 output parameter whose size of 4
         // is the byte width of an int.
         DbCommand command = database.GetStoredProcCommand("InsertDashboardAccess");

         //---Add OutParameters     
         database.AddOutParameter(command, "dashboardAccessID", DbType.Int32, 4);

         //---Add InParameters      
         if (dashboardAccess.DashboardID.HasValue) database.AddInParameter(command, "dashboardID", DbType.Int32, dashboardAccess.DashboardID); 
         // Each optional value is added only when it is set, and the same holds for DashboardID
         // above and every line down to LastUpdatedOn. A null string or an empty nullable leaves
         // the parameter out of the call entirely rather than sending NULL, so the stored
         // procedure decides what that column gets.
         if (dashboardAccess.BelongsTo != null) database.AddInParameter(command, "belongsTo", DbType.String, dashboardAccess.BelongsTo); 
         if (dashboardAccess.BelongsToColumn != null) database.AddInParameter(command, "belongsToColumn", DbType.String, dashboardAccess.BelongsToColumn); 
         if (dashboardAccess.BelongsToID != null) database.AddInParameter(command, "belongsToID", DbType.String, dashboardAccess.BelongsToID); 
         if (dashboardAccess.BelongsToKey != null) database.AddInParameter(command, "belongsToKey", DbType.String, dashboardAccess.BelongsToKey); 
         if (dashboardAccess.BelongsToKeyColumn != null) database.AddInParameter(command, "belongsToKeyColumn", DbType.String, dashboardAccess.BelongsToKeyColumn); 
         if (dashboardAccess.BelongsToKeyID != null) database.AddInParameter(command, "belongsToKeyID", DbType.String, dashboardAccess.BelongsToKeyID); 
         if (dashboardAccess.Priority.HasValue) database.AddInParameter(command, "priority", DbType.Int32, dashboardAccess.Priority); 
         // Active is a nullable bool, so a value of false is still sent; only a missing value is
         // skipped.
         if (dashboardAccess.Active.HasValue) database.AddInParameter(command, "active", DbType.Boolean, dashboardAccess.Active); 
         if (dashboardAccess.CreatedBy != null) database.AddInParameter(command, "createdBy", DbType.String, dashboardAccess.CreatedBy); 
         // CreatedOn and LastUpdatedOn are sent exactly as the entity holds them; this factory
         // stamps no times of its own.
         if (dashboardAccess.CreatedOn.HasValue) database.AddInParameter(command, "createdOn", DbType.DateTime, dashboardAccess.CreatedOn); 
         if (dashboardAccess.LastUpdatedBy != null) database.AddInParameter(command, "lastUpdatedBy", DbType.String, dashboardAccess.LastUpdatedBy); 
         if (dashboardAccess.LastUpdatedOn.HasValue) database.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, dashboardAccess.LastUpdatedOn); 

         return command;
      }

      /// <summary>
      /// Reads the output parameter after execution and stores it as the entity's
      /// DashboardAccessID, using a direct int cast, so the parameter must hold an integer by then.
      /// </summary>
      public void SetNewID(Database database, DbCommand command, DashboardAccess dashboardAccess)
      {
         dashboardAccess.DashboardAccessID = (int)database.GetParameterValue(command, "DashboardAccessID");
      }

      #endregion //IInsertFactory<DashboardAccess> Members

      #region IDbToBusinessEntityNameMapper Members

      /// <summary>
      /// Maps each parameter name used above to its property by capitalising the first letter, for
      /// example belongsToKeyID becomes BelongsToKeyID. The repository uses this to name the
      /// property in a RepositoryValidationException, and names not listed raise ArgumentException.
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
