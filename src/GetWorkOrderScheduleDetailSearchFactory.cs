/*
 * Turns the current row of a search result into a new WorkOrderScheduleDetail, copying each named
 * column into the matching property and skipping database nulls. It reads the same entity columns
 * as the by-ID row reader and also an RCount column, which it copies into the entity's RCount
 * property, so every search row must carry that column. Construct reads only the current row; the
 * caller advances the reader and calls Construct once per row.
 */
using System;
using System.Data;
using System.Text;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Unlike the by-ID reader, this class is not sealed; it holds no state, so a single instance
	/// can build any number of rows.
	/// </summary>
	internal class GetWorkOrderScheduleDetailSearchFactory : IDomainObjectFactory<WorkOrderScheduleDetail>
	{
	
		/// <summary>
		/// A row missing any listed column makes GetOrdinal throw. A getter that does not match the
		/// column's stored type, for example GetInt32 on a bigint Frequency column, throws an
		/// InvalidCastException. In either case no partial entity is returned.
		/// </summary>
		public WorkOrderScheduleDetail Construct(IDataReader reader)
		{
					WorkOrderScheduleDetail o = new WorkOrderScheduleDetail();
					int ordinal;
					// RCount is read first, but lookup is by name, so its position in the result
					// set is free; a null RCount leaves the property untouched.
					ordinal = reader.GetOrdinal("RCount");
					// Each null check must precede its getter, since the typed getters do not
					// return a default for a database null.
					if(!reader.IsDBNull(ordinal))
						o.RCount = reader.GetInt32(ordinal);
					ordinal = reader.GetOrdinal("WorkOrderScheduleDetailID");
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
					// Cost is read with GetDecimal, so the column must come back as a decimal; a
					// float column throws here.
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
