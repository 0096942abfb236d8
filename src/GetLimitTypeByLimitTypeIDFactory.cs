/*
 * Turns the row returned for a single LimitType lookup into a LimitType entity. Construct reads
 * the same eleven columns by name as the get-all factory, with the same NULL handling, from
 * wherever the caller's reader stands. A column that holds NULL leaves its property untouched. A
 * NULL LimitTypeID therefore shows up as whatever ID a new LimitType holds.
 */
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class GetLimitTypeByLimitTypeIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.LimitType>
   {
      public BraveNor.LIMS.DAL.BusinessEntities.LimitType Construct(IDataReader reader)
      {
         // A fresh entity is created on each call, so two rows never share an object.
         var limitType = new BraveNor.LIMS.DAL.BusinessEntities.LimitType();
         
         // Every column name here must exist in the result set. GetOrdinal throws
         // IndexOutOfRangeException for any name that does not, even when all the other columns
         // are present.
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
            // Flags is read as a 32-bit int. A column of another integer width makes GetInt32
            // throw instead of converting.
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
            // ReportedName is the last column read. A column added to the procedure's output needs
            // its own block here, or its value never reaches the entity.
            limitType.ReportedName = reader.GetString(reportedNameIdx);
         }
         return limitType;
      }
   }

   
}
