/*
 * Builds one ClientReportDefinition from the row the data reader is currently on, copying each
 * column by name into the matching property. Construct does not call Read, so the caller must have
 * advanced the reader to a row first, and can call it once per row. Every column is looked up with
 * GetOrdinal and checked with IsDBNull before its typed getter runs, so a NULL leaves the property
 * as the new entity started; a column missing from the result set makes GetOrdinal throw.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetClientReportDefinitionByClientReportDefinitionIDFactory : IDomainObjectFactory<ClientReportDefinition>
	{
		public ClientReportDefinition Construct(IDataReader reader)
		{
			ClientReportDefinition clientReportDefinition = new ClientReportDefinition();
			// Ordinals are resolved by name on each call, so the procedure's column order can
			// change freely, but every column name used here must be present.
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				// The typed getters do not convert between types, so each column's database type
				// must match the getter used, here a boolean.
				clientReportDefinition.Active = reader.GetBoolean(activeOrdinal);
			}
            int clientIDOrdinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(clientIDOrdinal))
            {
                // ClientID, CreatedOn, Flags and LastUpdatedOn are wrapped in nullable values; a
                // NULL column simply skips the assignment, so for example a NULL ClientID is never
                // turned into 0.
                clientReportDefinition.ClientID = new int?(reader.GetInt32(clientIDOrdinal));
            }
            int clientReportDefinitionIDOrdinal = reader.GetOrdinal("ClientReportDefinitionID");
			if (!reader.IsDBNull(clientReportDefinitionIDOrdinal))
			{
                clientReportDefinition.ClientReportDefinitionID = reader.GetInt32(clientReportDefinitionIDOrdinal);
			}
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                clientReportDefinition.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                clientReportDefinition.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
            }
            // The E_ and H_ columns each come in the same five variants, read with the same
            // NULL-skipping pattern; the names, including E_CopyReportSampe, must match the result
            // set exactly.
            int e_CopyReportBlanksOrdinal = reader.GetOrdinal("E_CopyReportBlanks");
            if (!reader.IsDBNull(e_CopyReportBlanksOrdinal))
            {
                clientReportDefinition.E_CopyReportBlanks = reader.GetBoolean(e_CopyReportBlanksOrdinal);
            }
            int e_CopyReportChecksOrdinal = reader.GetOrdinal("E_CopyReportChecks");
            if (!reader.IsDBNull(e_CopyReportChecksOrdinal))
            {
                clientReportDefinition.E_CopyReportChecks = reader.GetBoolean(e_CopyReportChecksOrdinal);
            }
            int e_CopyReportRepeatsOrdinal = reader.GetOrdinal("E_CopyReportRepeats");
            if (!reader.IsDBNull(e_CopyReportRepeatsOrdinal))
            {
                clientReportDefinition.E_CopyReportRepeats = reader.GetBoolean(e_CopyReportRepeatsOrdinal);
            }
            int e_CopyReportSampeOrdinal = reader.GetOrdinal("E_CopyReportSampe");
            if (!reader.IsDBNull(e_CopyReportSampeOrdinal))
            {
                clientReportDefinition.E_CopyReportSampe = reader.GetBoolean(e_CopyReportSampeOrdinal);
            }
            int e_CopyReportStdrCRMOrdinal = reader.GetOrdinal("E_CopyReportStdrCRM");
            if (!reader.IsDBNull(e_CopyReportStdrCRMOrdinal))
            {
                clientReportDefinition.E_CopyReportStdrCRM = reader.GetBoolean(e_CopyReportStdrCRMOrdinal);
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                clientReportDefinition.Flags = new int?(reader.GetInt32(flagsOrdinal));
            }
            int h_CopyReportBlanksOrdinal = reader.GetOrdinal("H_CopyReportBlanks");
            if (!reader.IsDBNull(h_CopyReportBlanksOrdinal))
            {
                clientReportDefinition.H_CopyReportBlanks = reader.GetBoolean(h_CopyReportBlanksOrdinal);
            }
            int h_CopyReportChecksOrdinal = reader.GetOrdinal("H_CopyReportChecks");
            if (!reader.IsDBNull(h_CopyReportChecksOrdinal))
            {
                clientReportDefinition.H_CopyReportChecks = reader.GetBoolean(h_CopyReportChecksOrdinal);
            }
            int h_CopyReportRepeatsOrdinal = reader.GetOrdinal("H_CopyReportRepeats");
            if (!reader.IsDBNull(h_CopyReportRepeatsOrdinal))
            {
                clientReportDefinition.H_CopyReportRepeats = reader.GetBoolean(h_CopyReportRepeatsOrdinal);
            }
            int h_CopyReportSampeOrdinal = reader.GetOrdinal("H_CopyReportSampe");
            if (!reader.IsDBNull(h_CopyReportSampeOrdinal))
            {
                clientReportDefinition.H_CopyReportSampe = reader.GetBoolean(h_CopyReportSampeOrdinal);
            }
            int h_CopyReportStdrCRMOrdinal = reader.GetOrdinal("H_CopyReportStdrCRM");
            if (!reader.IsDBNull(h_CopyReportStdrCRMOrdinal))
            {
                clientReportDefinition.H_CopyReportStdrCRM = reader.GetBoolean(h_CopyReportStdrCRMOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                clientReportDefinition.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal) && !reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                clientReportDefinition.LastUpdatedOn = new DateTime?(reader.GetDateTime(lastUpdatedOnOrdinal));
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                // LocationID and ReportType are assigned as plain GetInt32 results; a NULL skips
                // the assignment like the other columns.
                clientReportDefinition.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int reportTypeOrdinal = reader.GetOrdinal("ReportType");
            if (!reader.IsDBNull(reportTypeOrdinal))
            {
                clientReportDefinition.ReportType = reader.GetInt32(reportTypeOrdinal);
            }
			// The entity is returned even if every column was NULL, in which case no property has
			// been assigned.
			return clientReportDefinition;
		}
	}
}
