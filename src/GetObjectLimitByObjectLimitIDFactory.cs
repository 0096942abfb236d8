/*
 * Turns the current row of a data reader into an ObjectLimit entity, for the single-row lookup by
 * key. Each column is located by name and checked for database null. Only a non-null column is
 * read, with a typed getter, into the matching property. The repository pairs this factory with
 * GetObjectLimitByObjectLimitIDSelectionFactory, whose command produces the row.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetObjectLimitByObjectLimitIDFactory : IDomainObjectFactory<ObjectLimit>
    {
        /// <summary>
        /// Reads only the row the reader is currently on and never calls Read, so advancing the
        /// reader is up to the caller. Column order does not matter because each lookup is by name.
        /// All fifteen names must be present in the result set, since GetOrdinal throws when a name
        /// is missing.
        /// </summary>
        public ObjectLimit Construct(IDataReader reader)
        {				
			ObjectLimit ObjectLimitEntity = new ObjectLimit();		
			
			int ObjectLimitIDFieldOrdinal = reader.GetOrdinal("ObjectLimitID");
            // A null column is skipped rather than read, because the typed getters cannot return
            // null. The property then keeps the value the new entity was constructed with.
            if (!reader.IsDBNull(ObjectLimitIDFieldOrdinal))
			{
                // GetInt64 performs no conversion, so the ObjectLimitID column must arrive as a
                // 64-bit integer rather than be widened from a narrower type.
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
                // LimitTypeID, like UnitID further down, is read as a 32-bit integer, unlike the
                // 64-bit key.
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
                // CreatedOn and LastUpdatedOn must be date-time columns for GetDateTime to
                // succeed.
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
