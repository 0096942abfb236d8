/*
 * Turns the current row of a data reader into a SuiteInclusionExclusion; the repository pairs it
 * with the XML selection factory when processing a batch. Each of the eighteen columns is looked
 * up by name and copied only when it is not NULL. A NULL column leaves the property at whatever
 * value a new entity starts with.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManySuiteInclusionExclusionXMLFactory : IDomainObjectFactory<SuiteInclusionExclusion>
	{
		/// <summary>
		/// Reads only the current row and never advances the reader, so the caller must already
		/// have called Read.
		/// </summary>
		public SuiteInclusionExclusion Construct(IDataReader reader)
		{
			SuiteInclusionExclusion businessEntity = new SuiteInclusionExclusion();

			{
				// Each column sits in its own block so the name ordinal can be reused. A column
				// missing from the result set makes GetOrdinal throw rather than being skipped.
				int ordinal = reader.GetOrdinal("SuiteInclusionExclusionID");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.SuiteInclusionExclusionID = reader.GetInt32(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("PreFormedHeaderID");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.PreFormedHeaderID = reader.GetInt32(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("BelongsTo");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.BelongsTo = reader.GetString(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("SuiteID");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.SuiteID = reader.GetInt32(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("LastUpdatedOn");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.LastUpdatedOn = reader.GetDateTime(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.LastUpdatedBy = reader.GetString(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("SpecType");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.SpecType = reader.GetString(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("IsInclusion");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.IsInclusion = reader.GetBoolean(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("JobID");
				if (!reader.IsDBNull(ordinal))
				{
					// The typed getters do not convert between types. With SqlClient, JobID must
					// come back as a 64-bit integer and Trials as a 16-bit one, or the read throws
					// a cast error.
					businessEntity.JobID = reader.GetInt64(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("InvoiceGroupID");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.InvoiceGroupID = reader.GetInt32(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("InvoiceBasis");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.InvoiceBasis = reader.GetString(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("ReportingUnitID");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.ReportingUnitID = reader.GetInt32(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("Trials");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.Trials = reader.GetInt16(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("ElementName");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.ElementName = reader.GetString(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("PreFormedHeaderName");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.PreFormedHeaderName = reader.GetString(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("Instruction");
				if (!reader.IsDBNull(ordinal))
				{
					businessEntity.Instruction = reader.GetString(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(ordinal))
				{
					// Flags is copied as a plain 32-bit number; no meaning is given to its bits
					// here.
					businessEntity.Flags = reader.GetInt32(ordinal);
				}
			}
			{
				int ordinal = reader.GetOrdinal("ActionRequired");
				if (!reader.IsDBNull(ordinal))
				{
					// ActionRequired is read here, but neither the insert factory nor the update
					// factory sends it.
					businessEntity.ActionRequired = reader.GetString(ordinal);
				}
			}

			// The entity is returned even if every column was NULL; nothing here checks that an ID
			// was present.
			return businessEntity;
		}
	}
}
