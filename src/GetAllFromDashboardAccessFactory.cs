/*
 * Builds one DashboardAccess entity from the current row of the result set returned by the
 * select-all procedure. Each column is looked up by name, so column order does not matter, but all
 * fourteen named columns must be present. A DBNull column leaves the matching property as the new
 * entity has it, so a null value in the data and an unset property look the same to callers.
 */
#region Using directives

using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion //using directives

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal class GetAllFromDashboardAccessFactory : IDomainObjectFactory<DashboardAccess>
   {
      #region IDomainObjectFactory<DashboardAccess> Members

      /// <summary>
      /// Reads only the row the reader is on and never calls Read, so the caller must advance the
      /// reader and call this once per row.
      /// </summary>
      public DashboardAccess Construct(IDataReader reader)
      {
         DashboardAccess dashboardAccess = new DashboardAccess();

         // GetOrdinal resolves the column name to an index. The IsDBNull check must come first,
         // because the typed getters throw when the value is DBNull.
         int ordinalDashboardAccessID = reader.GetOrdinal("DashboardAccessID");
         if (!reader.IsDBNull(ordinalDashboardAccessID)) dashboardAccess.DashboardAccessID = reader.GetInt32(ordinalDashboardAccessID);
         int ordinalDashboardID = reader.GetOrdinal("DashboardID");
         if (!reader.IsDBNull(ordinalDashboardID)) dashboardAccess.DashboardID = reader.GetInt32(ordinalDashboardID);
         int ordinalBelongsTo = reader.GetOrdinal("BelongsTo");
         // Each typed getter must match its column's type: GetString for the text columns,
         // GetInt32 for integers, GetBoolean for Active and GetDateTime for the two timestamps.
         // These getters do not convert between types.
         if (!reader.IsDBNull(ordinalBelongsTo)) dashboardAccess.BelongsTo = reader.GetString(ordinalBelongsTo);
         int ordinalBelongsToColumn = reader.GetOrdinal("BelongsToColumn");
         if (!reader.IsDBNull(ordinalBelongsToColumn)) dashboardAccess.BelongsToColumn = reader.GetString(ordinalBelongsToColumn);
         int ordinalBelongsToID = reader.GetOrdinal("BelongsToID");
         if (!reader.IsDBNull(ordinalBelongsToID)) dashboardAccess.BelongsToID = reader.GetString(ordinalBelongsToID);
         int ordinalBelongsToKey = reader.GetOrdinal("BelongsToKey");
         if (!reader.IsDBNull(ordinalBelongsToKey)) dashboardAccess.BelongsToKey = reader.GetString(ordinalBelongsToKey);
         int ordinalBelongsToKeyColumn = reader.GetOrdinal("BelongsToKeyColumn");
         if (!reader.IsDBNull(ordinalBelongsToKeyColumn)) dashboardAccess.BelongsToKeyColumn = reader.GetString(ordinalBelongsToKeyColumn);
         int ordinalBelongsToKeyID = reader.GetOrdinal("BelongsToKeyID");
         if (!reader.IsDBNull(ordinalBelongsToKeyID)) dashboardAccess.BelongsToKeyID = reader.GetString(ordinalBelongsToKeyID);
         int ordinalPriority = reader.GetOrdinal("Priority");
         if (!reader.IsDBNull(ordinalPriority)) dashboardAccess.Priority = reader.GetInt32(ordinalPriority);
         int ordinalActive = reader.GetOrdinal("Active");
         if (!reader.IsDBNull(ordinalActive)) dashboardAccess.Active = reader.GetBoolean(ordinalActive);
         int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
         if (!reader.IsDBNull(ordinalCreatedBy)) dashboardAccess.CreatedBy = reader.GetString(ordinalCreatedBy);
         int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
         if (!reader.IsDBNull(ordinalCreatedOn)) dashboardAccess.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
         int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
         if (!reader.IsDBNull(ordinalLastUpdatedBy)) dashboardAccess.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
         int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
         if (!reader.IsDBNull(ordinalLastUpdatedOn)) dashboardAccess.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

         return dashboardAccess;
      }

      #endregion //IDomainObjectFactory<DashboardAccess> Members
   }
}
