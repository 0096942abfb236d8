/*
 * Maps each row returned by the search procedure to an ObjectLimit entity, for
 * GetObjectLimitSearch in the repository. The column handling matches the single-row factory, with
 * one extra RCount column read first. Every column is found by name, skipped when null, and
 * otherwise read with a typed getter.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetObjectLimitSearchFactory : IDomainObjectFactory<ObjectLimit>
    {
        /// <summary>
        /// Builds one entity from the reader's current row without moving the reader. All sixteen
        /// column names, RCount included, must exist in the result set, since GetOrdinal throws for
        /// a missing name; their order does not matter.
        /// </summary>
        public ObjectLimit Construct(IDataReader reader)
        {
			ObjectLimit ObjectLimitEntity = new ObjectLimit();		
			
			// RCount is read from every row into the entity's RCount property, so each returned
			// entity carries that column's value alongside its own fields.
			int RCountFieldOrdinal = reader.GetOrdinal("RCount");
            // When RCount is null the property is left at the value new ObjectLimit() gave it, the
            // same as for every other column here.
            if (!reader.IsDBNull(RCountFieldOrdinal))
			{
                ObjectLimitEntity.RCount = reader.GetInt32(RCountFieldOrdinal);
            }
			
			int ObjectLimitIDFieldOrdinal = reader.GetOrdinal("ObjectLimitID");
            if (!reader.IsDBNull(ObjectLimitIDFieldOrdinal))
			{
                // The key must be a 64-bit integer column, because GetInt64 performs no conversion
                // from narrower types.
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
                // LimitTypeID, like UnitID below, is read as a 32-bit integer.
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
                // The audit date columns must be date-time values for GetDateTime to succeed. A
                // null simply leaves the property untouched.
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
			
            return ObjectLimitEntity; 
		}
    }
}
