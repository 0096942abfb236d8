/*
 * Turns the current row of a data reader into a new WorkOrderScheduleDetail by looking up each
 * column by name and copying it into the property of the same name. Construct is the only member:
 * it reads one row and does not advance the reader, so the caller must call Read first and decide
 * when to stop. Columns holding a database null are skipped, so the matching property keeps
 * whatever value a freshly constructed WorkOrderScheduleDetail holds.
 */
using System;
using System.Data;
using System.Text;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Holds no state, so one instance can serve any number of rows; all knowledge of the row
	/// layout lives in the column names inside Construct.
	/// </summary>
	internal sealed class GetWorkOrderScheduleDetailByWorkOrderScheduleDetailIDFactory : IDomainObjectFactory<WorkOrderScheduleDetail>
	{
	
		/// <summary>
		/// Every listed column must exist in the result set, because GetOrdinal throws for an
		/// unknown name. Each typed getter must also match the column's stored type or it throws an
		/// InvalidCastException; for example, a Cost column that comes back as float fails at
		/// GetDecimal.
		/// </summary>
		public WorkOrderScheduleDetail Construct(IDataReader reader)
		{
					WorkOrderScheduleDetail o = new WorkOrderScheduleDetail();
					// Reused for every column; because the ordinal is looked up by name, the
					// column order in the result set does not matter.
					int ordinal;
					ordinal = reader.GetOrdinal("WorkOrderScheduleDetailID");
					// The null check must come before the getter, because typed getters such as
					// GetInt32 throw on a database null rather than returning a default.
					if(!reader.IsDBNull(ordinal))
						o.WorkOrderScheduleDetailID = reader.GetInt32(ordinal);
					ordinal = reader.GetOrdinal("BelongsTo");
					if(!reader.IsDBNull(ordinal))
						o.BelongsTo = reader.GetString(ordinal);
					ordinal = reader.GetOrdinal("RecordID");
					if(!reader.IsDBNull(ordinal))
						o.RecordID = reader.GetString(ordinal);
					ordinal = reader.GetOrdinal("IsDisabled");
					if(!reader.IsDBNull(ordinal))
						o.IsDisabled = reader.GetBoolean(ordinal);
					ordinal = reader.GetOrdinal("IsDisabledOn");
					if(!reader.IsDBNull(ordinal))
						o.IsDisabledOn = reader.GetDateTime(ordinal);
					ordinal = reader.GetOrdinal("IsDisabledBy");
					if(!reader.IsDBNull(ordinal))
						o.IsDisabledBy = reader.GetString(ordinal);
					ordinal = reader.GetOrdinal("TaskCategory");
					if(!reader.IsDBNull(ordinal))
						o.TaskCategory = reader.GetString(ordinal);
					ordinal = reader.GetOrdinal("Cost");
					if(!reader.IsDBNull(ordinal))
						o.Cost = reader.GetDecimal(ordinal);
					ordinal = reader.GetOrdinal("TaskToPerform");
					if(!reader.IsDBNull(ordinal))
						o.TaskToPerform = reader.GetString(ordinal);
					ordinal = reader.GetOrdinal("Frequency");
					if(!reader.IsDBNull(ordinal))
						o.Frequency = reader.GetInt32(ordinal);
					ordinal = reader.GetOrdinal("WarningPeriod");
					if(!reader.IsDBNull(ordinal))
						o.WarningPeriod = reader.GetInt32(ordinal);
					ordinal = reader.GetOrdinal("GracePeriod");
					if(!reader.IsDBNull(ordinal))
						o.GracePeriod = reader.GetInt32(ordinal);
					ordinal = reader.GetOrdinal("WarningGracePeriod");
					if(!reader.IsDBNull(ordinal))
						o.WarningGracePeriod = reader.GetInt32(ordinal);
					// SendWarningEmail is read as a string, unlike the boolean IsDisabled and
					// Active columns, so this column must come back as text.
					ordinal = reader.GetOrdinal("SendWarningEmail");
					if(!reader.IsDBNull(ordinal))
						o.SendWarningEmail = reader.GetString(ordinal);
					ordinal = reader.GetOrdinal("NextEventDate");
					if(!reader.IsDBNull(ordinal))
						o.NextEventDate = reader.GetDateTime(ordinal);
					ordinal = reader.GetOrdinal("RepetitionSetting");
					if(!reader.IsDBNull(ordinal))
						o.RepetitionSetting = reader.GetString(ordinal);
					ordinal = reader.GetOrdinal("MaxRuns");
					if(!reader.IsDBNull(ordinal))
						o.MaxRuns = reader.GetInt32(ordinal);
					ordinal = reader.GetOrdinal("RepetitionTypeID");
					if(!reader.IsDBNull(ordinal))
						o.RepetitionTypeID = reader.GetInt32(ordinal);
					ordinal = reader.GetOrdinal("Active");
					if(!reader.IsDBNull(ordinal))
						o.Active = reader.GetBoolean(ordinal);
					ordinal = reader.GetOrdinal("CreatedBy");
					if(!reader.IsDBNull(ordinal))
						o.CreatedBy = reader.GetString(ordinal);
					ordinal = reader.GetOrdinal("CreatedOn");
					if(!reader.IsDBNull(ordinal))
						o.CreatedOn = reader.GetDateTime(ordinal);
					ordinal = reader.GetOrdinal("LastUpdatedBy");
					if(!reader.IsDBNull(ordinal))
						o.LastUpdatedBy = reader.GetString(ordinal);
					ordinal = reader.GetOrdinal("LastUpdatedOn");
					if(!reader.IsDBNull(ordinal))
						o.LastUpdatedOn = reader.GetDateTime(ordinal);
					ordinal = reader.GetOrdinal("Flags");
					if(!reader.IsDBNull(ordinal))
						o.Flags = reader.GetInt32(ordinal);
					ordinal = reader.GetOrdinal("LastRunAt");
					if(!reader.IsDBNull(ordinal))
						o.LastRunAt = reader.GetDateTime(ordinal);
					ordinal = reader.GetOrdinal("EndDateTime");
					if(!reader.IsDBNull(ordinal))
						o.EndDateTime = reader.GetDateTime(ordinal);
					ordinal = reader.GetOrdinal("StartDateTime");
					if(!reader.IsDBNull(ordinal))
						o.StartDateTime = reader.GetDateTime(ordinal);
		
			return o;
		}

	}		
}
