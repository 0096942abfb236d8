/*
 * Builds one ClientReportDefinition from the current row of a data reader, column by column. Each
 * column is found by name and checked for DBNull, and is copied to the matching property only when
 * it holds a value, so a NULL leaves that property at the new entity's initial value. This method
 * never calls Read, so the reader must already be positioned on a row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromClientReportDefinitionFactory : IDomainObjectFactory<ClientReportDefinition>
	{
		public ClientReportDefinition Construct(IDataReader reader)
		{
			ClientReportDefinition objClientReportDefinition = new ClientReportDefinition();

			// GetOrdinal throws if the result set lacks the column, so the procedure must return
			// every column named here, even one that is always NULL.
			int idxActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(idxActive))
			{
				// The typed getters do not convert between types: GetBoolean needs a boolean
				// column and GetInt32 a 32-bit integer column, and a mismatch throws.
				objClientReportDefinition.Active = reader.GetBoolean(idxActive);
			}

			int idxClientID = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(idxClientID))
			{
				objClientReportDefinition.ClientID = reader.GetInt32(idxClientID);
			}

			int idxClientReportDefinitionID = reader.GetOrdinal("ClientReportDefinitionID");
			if (!reader.IsDBNull(idxClientReportDefinitionID))
			{
				objClientReportDefinition.ClientReportDefinitionID = reader.GetInt32(idxClientReportDefinitionID);
			}

			int idxCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(idxCreatedBy))
			{
				// A NULL CreatedBy leaves the property at its initial value rather than setting an
				// empty string.
				objClientReportDefinition.CreatedBy = reader.GetString(idxCreatedBy);
			}

			int idxCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(idxCreatedOn))
			{
				objClientReportDefinition.CreatedOn = reader.GetDateTime(idxCreatedOn);
			}

			int idxE_CopyReportBlanks = reader.GetOrdinal("E_CopyReportBlanks");
			if (!reader.IsDBNull(idxE_CopyReportBlanks))
			{
				objClientReportDefinition.E_CopyReportBlanks = reader.GetBoolean(idxE_CopyReportBlanks);
			}

			int idxE_CopyReportChecks = reader.GetOrdinal("E_CopyReportChecks");
			if (!reader.IsDBNull(idxE_CopyReportChecks))
			{
				objClientReportDefinition.E_CopyReportChecks = reader.GetBoolean(idxE_CopyReportChecks);
			}

			int idxE_CopyReportRepeats = reader.GetOrdinal("E_CopyReportRepeats");
			if (!reader.IsDBNull(idxE_CopyReportRepeats))
			{
				objClientReportDefinition.E_CopyReportRepeats = reader.GetBoolean(idxE_CopyReportRepeats);
			}

			int idxE_CopyReportSampe = reader.GetOrdinal("E_CopyReportSampe");
			if (!reader.IsDBNull(idxE_CopyReportSampe))
			{
				objClientReportDefinition.E_CopyReportSampe = reader.GetBoolean(idxE_CopyReportSampe);
			}

			int idxE_CopyReportStdrCRM = reader.GetOrdinal("E_CopyReportStdrCRM");
			if (!reader.IsDBNull(idxE_CopyReportStdrCRM))
			{
				objClientReportDefinition.E_CopyReportStdrCRM = reader.GetBoolean(idxE_CopyReportStdrCRM);
			}

			// A NULL Flags keeps the initial value. This matches the insert and update factories,
			// which send an empty Flags as a parameter with no value.
			int idxFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(idxFlags))
			{
				objClientReportDefinition.Flags = reader.GetInt32(idxFlags);
			}

			int idxH_CopyReportBlanks = reader.GetOrdinal("H_CopyReportBlanks");
			if (!reader.IsDBNull(idxH_CopyReportBlanks))
			{
				objClientReportDefinition.H_CopyReportBlanks = reader.GetBoolean(idxH_CopyReportBlanks);
			}

			int idxH_CopyReportChecks = reader.GetOrdinal("H_CopyReportChecks");
			if (!reader.IsDBNull(idxH_CopyReportChecks))
			{
				objClientReportDefinition.H_CopyReportChecks = reader.GetBoolean(idxH_CopyReportChecks);
			}

			int idxH_CopyReportRepeats = reader.GetOrdinal("H_CopyReportRepeats");
			if (!reader.IsDBNull(idxH_CopyReportRepeats))
			{
				objClientReportDefinition.H_CopyReportRepeats = reader.GetBoolean(idxH_CopyReportRepeats);
			}

			int idxH_CopyReportSampe = reader.GetOrdinal("H_CopyReportSampe");
			if (!reader.IsDBNull(idxH_CopyReportSampe))
			{
				objClientReportDefinition.H_CopyReportSampe = reader.GetBoolean(idxH_CopyReportSampe);
			}

			int idxH_CopyReportStdrCRM = reader.GetOrdinal("H_CopyReportStdrCRM");
			if (!reader.IsDBNull(idxH_CopyReportStdrCRM))
			{
				objClientReportDefinition.H_CopyReportStdrCRM = reader.GetBoolean(idxH_CopyReportStdrCRM);
			}

			int idxLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(idxLastUpdatedBy))
			{
				objClientReportDefinition.LastUpdatedBy = reader.GetString(idxLastUpdatedBy);
			}

			int idxLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(idxLastUpdatedOn))
			{ 
				if (!reader.IsDBNull(idxLastUpdatedOn))
					objClientReportDefinition.LastUpdatedOn = reader.GetDateTime(idxLastUpdatedOn);
			}

			int idxLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(idxLocationID))
			{
				objClientReportDefinition.LocationID = reader.GetInt32(idxLocationID);
			}

			// ReportType arrives as a raw integer; its range and meaning are not checked here.
			int idxReportType = reader.GetOrdinal("ReportType");
			if (!reader.IsDBNull(idxReportType))
			{
				objClientReportDefinition.ReportType = reader.GetInt32(idxReportType);
			}

			// The entity is returned even when every column was NULL, in which case all its
			// properties keep their initial values.
			return objClientReportDefinition;
		}
	}
}
