/*
 * Turns the current row of a data reader into an EquationSetDetail, for both the full list and
 * search results. Each column is located by name, so column order in the result set does not
 * matter. However, all eleven names must be present or GetOrdinal throws. A NULL column is
 * skipped, leaving that property at the value the new entity starts with.
 */
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
internal class GetAllFromEquationSetDetailFactory: IDomainObjectFactory<EquationSetDetail>{
    		/// <summary>
    		/// Reads only the row the reader is positioned on; advancing the reader is left to the
    		/// caller.
    		/// </summary>
    		public EquationSetDetail Construct(IDataReader reader){
    			EquationSetDetail equationSetDetail = new EquationSetDetail();
    			int equationSetDetailIDFieldOrdinal = reader.GetOrdinal("EquationSetDetailID");
    			if (!reader.IsDBNull(equationSetDetailIDFieldOrdinal))
				{
				 // GetInt32 needs the column to hold a 32-bit integer; another type such as bigint
				 // makes the typed getter throw InvalidCastException.
				 equationSetDetail.EquationSetDetailID = reader.GetInt32(equationSetDetailIDFieldOrdinal);
				}
    			int equationSetIDFieldOrdinal = reader.GetOrdinal("EquationSetID");
    			if (!reader.IsDBNull(equationSetIDFieldOrdinal))
				{
				 equationSetDetail.EquationSetID = reader.GetInt32(equationSetIDFieldOrdinal);
				}
    			int equationPrefixFieldOrdinal = reader.GetOrdinal("EquationPrefix");
    			if (!reader.IsDBNull(equationPrefixFieldOrdinal))
				{
				 equationSetDetail.EquationPrefix = reader.GetString(equationPrefixFieldOrdinal);
				}
    			int equationDescriptionFieldOrdinal = reader.GetOrdinal("EquationDescription");
    			if (!reader.IsDBNull(equationDescriptionFieldOrdinal))
				{
				 equationSetDetail.EquationDescription = reader.GetString(equationDescriptionFieldOrdinal);
				}
    			int equationIDFieldOrdinal = reader.GetOrdinal("EquationID");
    			if (!reader.IsDBNull(equationIDFieldOrdinal))
				{
				 equationSetDetail.EquationID = reader.GetInt32(equationIDFieldOrdinal);
				}
    			int equationFieldOrdinal = reader.GetOrdinal("Equation");
    			if (!reader.IsDBNull(equationFieldOrdinal))
				{
				 equationSetDetail.Equation = reader.GetString(equationFieldOrdinal);
				}
    			// Active is read with GetBoolean, so the column must be a bit; NULL leaves Active
    			// unset.
    			int activeFieldOrdinal = reader.GetOrdinal("Active");
    			if (!reader.IsDBNull(activeFieldOrdinal))
				{
				 equationSetDetail.Active = reader.GetBoolean(activeFieldOrdinal);
				}
    			int lastUpdatedOnFieldOrdinal = reader.GetOrdinal("LastUpdatedOn");
    			if (!reader.IsDBNull(lastUpdatedOnFieldOrdinal))
				{
				 // Both audit dates go through GetDateTime, and a NULL date keeps the entity's
				 // starting value.
				 equationSetDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnFieldOrdinal);
				}
    			int lastUpdatedByFieldOrdinal = reader.GetOrdinal("LastUpdatedBy");
    			if (!reader.IsDBNull(lastUpdatedByFieldOrdinal))
				{
				 equationSetDetail.LastUpdatedBy = reader.GetString(lastUpdatedByFieldOrdinal);
				}
    			int createdOnFieldOrdinal = reader.GetOrdinal("CreatedOn");
    			if (!reader.IsDBNull(createdOnFieldOrdinal))
				{
				 equationSetDetail.CreatedOn = reader.GetDateTime(createdOnFieldOrdinal);
				}
    			int createdByFieldOrdinal = reader.GetOrdinal("CreatedBy");
    			if (!reader.IsDBNull(createdByFieldOrdinal))
				{
				 equationSetDetail.CreatedBy = reader.GetString(createdByFieldOrdinal);
				}
			return equationSetDetail; 
			}
}
}
