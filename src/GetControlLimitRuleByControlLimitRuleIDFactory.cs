/*
 * Builds a single ControlLimitRule from the current reader row for the by-ID lookup, which the
 * repository runs through FindOne. It reads the same fourteen named columns as the get-all factory
 * and skips NULLs, leaving those properties as a new entity has them.
 */
#region Using references
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	 /// <summary>
	/// GetControlLimitRuleByControlLimitRuleIDFactory
	/// </summary>
	internal sealed class GetControlLimitRuleByControlLimitRuleIDFactory : IDomainObjectFactory<ControlLimitRule>
	{
		#region Methods
		/// <summary>
		/// Construct
		/// </summary>
		public ControlLimitRule Construct(IDataReader reader)
		{
			// Each call returns a fresh entity built only from the current row. The reader's
			// position is managed by the caller.
			ControlLimitRule controlLimitRule = new ControlLimitRule();
			int z;
				// An ordinal is looked up by name for each column, so the procedure may return
				// columns in any order. Each of the fourteen names must be present, though, or
				// GetOrdinal throws.
				z = reader.GetOrdinal("ControlLimitRuleID");
				if (!reader.IsDBNull(z))
				{
					// The key is read as a 64-bit value, matching the Int64 used to request it.
					controlLimitRule.ControlLimitRuleID = reader.GetInt64(z);
				}
				z = reader.GetOrdinal("ControlLimitID");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.ControlLimitID = reader.GetInt64(z);
				}
				z = reader.GetOrdinal("EvaluartionOrder");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.EvaluartionOrder = reader.GetInt16(z);
				}
				z = reader.GetOrdinal("LimitTypeID");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.LimitTypeID = reader.GetInt32(z);
				}
				// Operator and the two value columns are plain strings. They must be character
				// columns, or GetString throws InvalidCastException.
				z = reader.GetOrdinal("Operator");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.Operator = reader.GetString(z);
				}
				z = reader.GetOrdinal("Operand");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.Operand = reader.GetInt32(z);
				}
				z = reader.GetOrdinal("Value1");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.Value1 = reader.GetString(z);
				}
				z = reader.GetOrdinal("Value2");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.Value2 = reader.GetString(z);
				}
				// Active stays unset on NULL, which keeps "unknown" distinct from false.
				z = reader.GetOrdinal("Active");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.Active = reader.GetBoolean(z);
				}
				z = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.Flags = reader.GetInt32(z);
				}
				z = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.CreatedOn = reader.GetDateTime(z);
				}
				z = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.CreatedBy = reader.GetString(z);
				}
				z = reader.GetOrdinal("LastUpdatedOn");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.LastUpdatedOn = reader.GetDateTime(z);
				}
				z = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(z))
				{
					controlLimitRule.LastUpdatedBy = reader.GetString(z);
				}
			return controlLimitRule;
		}
		#endregion
	}
}
