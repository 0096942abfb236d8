/*
 * Turns one row of a LimitType result set into a LimitType entity. Construct reads whichever row
 * the caller's reader is positioned on, so the caller owns advancing, closing and disposing the
 * reader. It looks up each of eleven columns by name and copies the value into the property of the
 * same name. A column holding database NULL is skipped, which leaves that property at whatever a
 * new LimitType starts with.
 */
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
   /// <summary>
   /// Has no fields, so one instance can be reused for every row of a result.
   /// </summary>
   internal class GetAllFromLimitTypeFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.LimitType>
   {
      
      public BraveNor.LIMS.DAL.BusinessEntities.LimitType Construct(IDataReader reader)
      {
         var limitType = new BraveNor.LIMS.DAL.BusinessEntities.LimitType();
         
         // GetOrdinal throws IndexOutOfRangeException when a column is absent. The result set must
         // therefore carry every one of these eleven names, even when their values are NULL.
         int limitTypeIDIdx = reader.GetOrdinal("LimitTypeID");
         if (!reader.IsDBNull(limitTypeIDIdx))
         {
            // GetInt32 does not convert. A bigint or decimal column here throws
            // InvalidCastException instead of being narrowed.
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
            // CreatedOn and LastUpdatedOn both need a date/time column type, or GetDateTime throws
            // InvalidCastException.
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
