/*
 * Maps each row that the XML-processing procedure returns to an ObjectLimit, for
 * ProcessManyObjectLimitXML in the repository. It reads the same fifteen columns as the single-row
 * factory plus an ActionRequired column last. Each column is located by name, database nulls are
 * skipped, and the rest are read with typed getters.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyObjectLimitXMLFactory : IDomainObjectFactory<ObjectLimit>
    {
        /// <summary>
        /// Works on the reader's current row only and does not advance it. All sixteen named
        /// columns must exist in the result, since GetOrdinal throws for a missing name, though
        /// their order is free.
        /// </summary>
        public ObjectLimit Construct(IDataReader reader)
        {
			ObjectLimit ObjectLimitEntity = new ObjectLimit();		
			
			int ObjectLimitIDFieldOrdinal = reader.GetOrdinal("ObjectLimitID");
            // Null columns are skipped because typed getters cannot return null, leaving each such
            // property at the value new ObjectLimit() gave it.
            if (!reader.IsDBNull(ObjectLimitIDFieldOrdinal))
			{
                // The key must arrive as a 64-bit integer, because GetInt64 performs no
                // conversion.
                ObjectLimitEntity.ObjectLimitID = reader.GetInt64(ObjectLimitIDFieldOrdinal);
            }
			
			int BelongsToFieldOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(BelongsToFieldOrdinal))
			{
                ObjectLimitEntity.BelongsTo = reader.GetString(BelongsToFieldOrdinal);
            }
			
			int RecordIDFieldOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(RecordIDFieldOrdinal))
			{
                ObjectLimitEntity.RecordID = reader.GetString(RecordIDFieldOrdinal);
            }
			
			int LimitTypeIDFieldOrdinal = reader.GetOrdinal("LimitTypeID");
            if (!reader.IsDBNull(LimitTypeIDFieldOrdinal))
			{
                // LimitTypeID and UnitID are 32-bit integer reads, so a bigint column in either
                // position would fail.
                ObjectLimitEntity.LimitTypeID = reader.GetInt32(LimitTypeIDFieldOrdinal);
            }
			
			int Operator1FieldOrdinal = reader.GetOrdinal("Operator1");
            if (!reader.IsDBNull(Operator1FieldOrdinal))
			{
                ObjectLimitEntity.Operator1 = reader.GetString(Operator1FieldOrdinal);
            }
			
			int Operand1FieldOrdinal = reader.GetOrdinal("Operand1");
            if (!reader.IsDBNull(Operand1FieldOrdinal))
			{
                ObjectLimitEntity.Operand1 = reader.GetString(Operand1FieldOrdinal);
            }
			
			int Operator2FieldOrdinal = reader.GetOrdinal("Operator2");
            if (!reader.IsDBNull(Operator2FieldOrdinal))
			{
                ObjectLimitEntity.Operator2 = reader.GetString(Operator2FieldOrdinal);
            }
			
			int Operand2FieldOrdinal = reader.GetOrdinal("Operand2");
            if (!reader.IsDBNull(Operand2FieldOrdinal))
			{
                ObjectLimitEntity.Operand2 = reader.GetString(Operand2FieldOrdinal);
            }
			
			int UnitIDFieldOrdinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(UnitIDFieldOrdinal))
			{
                ObjectLimitEntity.UnitID = reader.GetInt32(UnitIDFieldOrdinal);
            }
			
			int OutcomeFieldOrdinal = reader.GetOrdinal("Outcome");
            if (!reader.IsDBNull(OutcomeFieldOrdinal))
			{
                ObjectLimitEntity.Outcome = reader.GetString(OutcomeFieldOrdinal);
            }
			
			int OutcomeColourFieldOrdinal = reader.GetOrdinal("OutcomeColour");
            if (!reader.IsDBNull(OutcomeColourFieldOrdinal))
			{
                ObjectLimitEntity.OutcomeColour = reader.GetString(OutcomeColourFieldOrdinal);
            }
			
			int CreatedByFieldOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByFieldOrdinal))
			{
                ObjectLimitEntity.CreatedBy = reader.GetString(CreatedByFieldOrdinal);
            }
			
			int CreatedOnFieldOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnFieldOrdinal))
			{
                // Both audit timestamps need date-time columns for GetDateTime to succeed.
                ObjectLimitEntity.CreatedOn = reader.GetDateTime(CreatedOnFieldOrdinal);
            }
			
			int LastUpdatedByFieldOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByFieldOrdinal))
			{
                ObjectLimitEntity.LastUpdatedBy = reader.GetString(LastUpdatedByFieldOrdinal);
            }
			
			int LastUpdatedOnFieldOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnFieldOrdinal))
			{
                ObjectLimitEntity.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnFieldOrdinal);
            }
			
			// ActionRequired is read by none of the other row factories. A result set lacking it
			// cannot be mapped by this factory.
			int ActionRequiredFieldOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ActionRequiredFieldOrdinal))
			{
                ObjectLimitEntity.ActionRequired = reader.GetString(ActionRequiredFieldOrdinal);
            }
			
            // Each call returns a new entity, so no state is shared between rows.
            return ObjectLimitEntity; 
		}
    }
}
