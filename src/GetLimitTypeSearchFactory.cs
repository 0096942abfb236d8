/*
 * Turns one row of the GetLimitTypeSearch result set into a LimitType entity. It reads RCount plus
 * the eleven columns the other LimitType factories read. Each column is taken by name from the row
 * the caller's reader is on, and every non-NULL value is copied into the matching property. RCount
 * is required by name, so this factory fails on the get-all or by-ID result sets unless they also
 * return that column.
 */
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal class GetLimitTypeSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.LimitType>
   {
      public BraveNor.LIMS.DAL.BusinessEntities.LimitType Construct(IDataReader reader)
      {
         // Each row gets its own entity, so RCount is stored on every LimitType in the result
         // rather than once for the whole result.
         var limitType = new BraveNor.LIMS.DAL.BusinessEntities.LimitType();
         
         // RCount is looked up first. A result set without it fails here with
         // IndexOutOfRangeException before any other column is read.
         int RCountIdx = reader.GetOrdinal("RCount");
         if (!reader.IsDBNull(RCountIdx))
         {
            limitType.RCount = reader.GetInt32(RCountIdx);
         }
         
         int limitTypeIDIdx = reader.GetOrdinal("LimitTypeID");
         if (!reader.IsDBNull(limitTypeIDIdx))
         {
            limitType.LimitTypeID = reader.GetInt32(limitTypeIDIdx);
         }
         
         int limitTypeNameIdx = reader.GetOrdinal("LimitTypeName");
         if (!reader.IsDBNull(limitTypeNameIdx))
         {
            limitType.LimitTypeName = reader.GetString(limitTypeNameIdx);
         }
         
         int conditionIdx = reader.GetOrdinal("Condition");
         if (!reader.IsDBNull(conditionIdx))
         {
            limitType.Condition = reader.GetString(conditionIdx);
         }
         
         int conditionColourIdx = reader.GetOrdinal("ConditionColour");
         if (!reader.IsDBNull(conditionColourIdx))
         {
            limitType.ConditionColour = reader.GetString(conditionColourIdx);
         }
         
         int appliesToIdx = reader.GetOrdinal("AppliesTo");
         if (!reader.IsDBNull(appliesToIdx))
         {
            limitType.AppliesTo = reader.GetString(appliesToIdx);
         }
         
         int flagsIdx = reader.GetOrdinal("Flags");
         if (!reader.IsDBNull(flagsIdx))
         {
            limitType.Flags = reader.GetInt32(flagsIdx);
         }
         
         int createdByIdx = reader.GetOrdinal("CreatedBy");
         if (!reader.IsDBNull(createdByIdx))
         {
            limitType.CreatedBy = reader.GetString(createdByIdx);
         }
         
         int createdOnIdx = reader.GetOrdinal("CreatedOn");
         if (!reader.IsDBNull(createdOnIdx))
         {
            // A NULL CreatedOn leaves the property at its initial value. Callers therefore cannot
            // tell a NULL column from one that was never set.
            limitType.CreatedOn = reader.GetDateTime(createdOnIdx);
         }
         
         int lastUpdatedByIdx = reader.GetOrdinal("LastUpdatedBy");
         if (!reader.IsDBNull(lastUpdatedByIdx))
         {
            limitType.LastUpdatedBy = reader.GetString(lastUpdatedByIdx);
         }
         
         int lastUpdatedOnIdx = reader.GetOrdinal("LastUpdatedOn");
         if (!reader.IsDBNull(lastUpdatedOnIdx))
         {
            limitType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIdx);
         }
         
         int reportedNameIdx = reader.GetOrdinal("ReportedName");
         if (!reader.IsDBNull(reportedNameIdx))
         {
            limitType.ReportedName = reader.GetString(reportedNameIdx);
         }

         return limitType;
      }

   }
}
