using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Same mapping as the by-id factory, plus RCount, which the search procedure returns on every
    /// row alongside the page of results.
    /// </summary>
    internal class GetClientReportDefinitionSearchFactory : IDomainObjectFactory<ClientReportDefinition>
    {
        /// <summary>
        /// This must run against the GetClientReportDefinitionSearch result set. Other result sets
        /// lack RCount, and GetOrdinal would throw.
        /// </summary>
        public ClientReportDefinition Construct(IDataReader reader)
        {
            ClientReportDefinition clientReportDefinition = new ClientReportDefinition();
            int ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                // RCount is a plain int, so a NULL count reads as 0.
                clientReportDefinition.RCount = reader.GetInt32(ordinal);
            }
            int ordinal2 = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal2))
            {
                clientReportDefinition.Active = reader.GetBoolean(ordinal2);
            }
            int ordinal3 = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal3))
            {
                // ClientID stays null when the column is NULL.
                clientReportDefinition.ClientID = new int?(reader.GetInt32(ordinal3));
            }
            int ordinal4 = reader.GetOrdinal("ClientReportDefinitionID");
            if (!reader.IsDBNull(ordinal4))
            {
                // A NULL id is left as 0.
                clientReportDefinition.ClientReportDefinitionID = reader.GetInt32(ordinal4);
            }
            int ordinal5 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal5))
            {
                clientReportDefinition.CreatedBy = reader.GetString(ordinal5);
            }
            int ordinal6 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal6))
            {
                clientReportDefinition.CreatedOn = new DateTime?(reader.GetDateTime(ordinal6));
            }
            int ordinal7 = reader.GetOrdinal("E_CopyReportBlanks");
            if (!reader.IsDBNull(ordinal7))
            {
                clientReportDefinition.E_CopyReportBlanks = reader.GetBoolean(ordinal7);
            }
            int ordinal8 = reader.GetOrdinal("E_CopyReportChecks");
            if (!reader.IsDBNull(ordinal8))
            {
                clientReportDefinition.E_CopyReportChecks = reader.GetBoolean(ordinal8);
            }
            int ordinal9 = reader.GetOrdinal("E_CopyReportRepeats");
            if (!reader.IsDBNull(ordinal9))
            {
                clientReportDefinition.E_CopyReportRepeats = reader.GetBoolean(ordinal9);
            }
            // The name "E_CopyReportSampe" must match the column exactly.
            int ordinal10 = reader.GetOrdinal("E_CopyReportSampe");
            if (!reader.IsDBNull(ordinal10))
            {
                clientReportDefinition.E_CopyReportSampe = reader.GetBoolean(ordinal10);
            }
            int ordinal11 = reader.GetOrdinal("E_CopyReportStdrCRM");
            if (!reader.IsDBNull(ordinal11))
            {
                clientReportDefinition.E_CopyReportStdrCRM = reader.GetBoolean(ordinal11);
            }
            int ordinal12 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal12))
            {
                // A NULL Flags value stays null, while NULL booleans stay false.
                clientReportDefinition.Flags = new int?(reader.GetInt32(ordinal12));
            }
            int ordinal13 = reader.GetOrdinal("H_CopyReportBlanks");
            if (!reader.IsDBNull(ordinal13))
            {
                clientReportDefinition.H_CopyReportBlanks = reader.GetBoolean(ordinal13);
            }
            int ordinal14 = reader.GetOrdinal("H_CopyReportChecks");
            if (!reader.IsDBNull(ordinal14))
            {
                clientReportDefinition.H_CopyReportChecks = reader.GetBoolean(ordinal14);
            }
            int ordinal15 = reader.GetOrdinal("H_CopyReportRepeats");
            if (!reader.IsDBNull(ordinal15))
            {
                clientReportDefinition.H_CopyReportRepeats = reader.GetBoolean(ordinal15);
            }
            int ordinal16 = reader.GetOrdinal("H_CopyReportSampe");
            if (!reader.IsDBNull(ordinal16))
            {
                clientReportDefinition.H_CopyReportSampe = reader.GetBoolean(ordinal16);
            }
            int ordinal17 = reader.GetOrdinal("H_CopyReportStdrCRM");
            if (!reader.IsDBNull(ordinal17))
            {
                clientReportDefinition.H_CopyReportStdrCRM = reader.GetBoolean(ordinal17);
            }
            int ordinal18 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal18))
            {
                clientReportDefinition.LastUpdatedBy = reader.GetString(ordinal18);
            }
            int ordinal19 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal19) && !reader.IsDBNull(ordinal19))
            {
                clientReportDefinition.LastUpdatedOn = new DateTime?(reader.GetDateTime(ordinal19));
            }
            int ordinal20 = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal20))
            {
                // A NULL LocationID or ReportType reads as 0.
                clientReportDefinition.LocationID = reader.GetInt32(ordinal20);
            }
            int ordinal21 = reader.GetOrdinal("ReportType");
            if (!reader.IsDBNull(ordinal21))
            {
                clientReportDefinition.ReportType = reader.GetInt32(ordinal21);
            }
            return clientReportDefinition;
        }
    }
}
