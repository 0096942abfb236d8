/*
 * Reads the row returned for one template ID into a ControlLimitTemplate. The repository's
 * GetControlLimitTemplateByControlLimitTemplateID pairs it with the matching selection factory in
 * a FindOne call. It expects the same twelve columns, with the same types, as the get-all reader.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetControlLimitTemplateByControlLimitTemplateIDFactory : IDomainObjectFactory<ControlLimitTemplate>
	{
		public GetControlLimitTemplateByControlLimitTemplateIDFactory()
		{
		}

		public ControlLimitTemplate Construct(IDataReader reader)
		{
			// Starts from a new template, so any column that is DBNull leaves its property at that
			// initial value instead of setting it.
			ControlLimitTemplate item = new ControlLimitTemplate();
			// GetOrdinal looks each column up by name and throws when the column is absent, so
			// renaming a column in the procedure breaks this method.
			int ordControlLimitTemplateID = reader.GetOrdinal("ControlLimitTemplateID");
			if (!reader.IsDBNull(ordControlLimitTemplateID))
				item.ControlLimitTemplateID = reader.GetInt64(ordControlLimitTemplateID);

			int ordName = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(ordName))
				item.Name = reader.GetString(ordName);

			int ordSQCChartType = reader.GetOrdinal("SQCChartType");
			if (!reader.IsDBNull(ordSQCChartType))
				item.SQCChartType = reader.GetInt32(ordSQCChartType);

			int ordSQCLimitTypeID = reader.GetOrdinal("SQCLimitTypeID");
			if (!reader.IsDBNull(ordSQCLimitTypeID))
				item.SQCLimitTypeID = reader.GetInt32(ordSQCLimitTypeID);

			int ordLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordLocationID))
				item.LocationID = reader.GetInt32(ordLocationID);

			int ordDivisionID = reader.GetOrdinal("DivisionID");
			// GetInt16 requires a 16-bit column. A wider integer type for DivisionID would fail
			// here rather than being narrowed.
			if (!reader.IsDBNull(ordDivisionID))
				item.DivisionID = reader.GetInt16(ordDivisionID);

			int ordActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordActive))
				item.Active = reader.GetBoolean(ordActive);

			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
				item.Flags = reader.GetInt32(ordFlags);

			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
				item.CreatedOn = reader.GetDateTime(ordCreatedOn);

			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
				item.CreatedBy = reader.GetString(ordCreatedBy);

			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
				item.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);

			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
				item.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);

			return item;
		}
	}
}
