using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Maps one row of the GetClientReportDefinitionByClientReportDefinitionID result set into a
	/// ClientReportDefinition. Every column is looked up by name, so the procedure must return all
	/// of them or GetOrdinal throws.
	/// </summary>
	internal sealed class GetClientReportDefinitionByClientReportDefinitionIDFactory : IDomainObjectFactory<ClientReportDefinition>
	{
		/// <summary>
		/// Reads only the current row and never advances the reader. A NULL column leaves the
		/// property at its default, so a NULL flag reads back as false and a NULL id as 0.
		/// </summary>
		public ClientReportDefinition Construct(IDataReader reader)
		{
			ClientReportDefinition clientReportDefinition = new ClientReportDefinition();
			int ordinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinal))
			{
				clientReportDefinition.Active = reader.GetBoolean(ordinal);
			}
            int ordinal2 = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal2))
            {
                // ClientID is nullable on the entity, so a NULL column stays null here rather than
                // turning into 0.
                clientReportDefinition.ClientID = new int?(reader.GetInt32(ordinal2));
            }
            int ordinal3 = reader.GetOrdinal("ClientReportDefinitionID");
			if (!reader.IsDBNull(ordinal3))
			{
                // ClientReportDefinitionID is a plain int, so a NULL id would leave it at 0 and be
                // indistinguishable from a real zero.
                clientReportDefinition.ClientReportDefinitionID = reader.GetInt32(ordinal3);
			}
            int ordinal4 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal4))
            {
                clientReportDefinition.CreatedBy = reader.GetString(ordinal4);
            }
            int ordinal5 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal5))
            {
                // GetDateTime requires a datetime-typed column. A string column would throw
                // InvalidCastException.
                clientReportDefinition.CreatedOn = new DateTime?(reader.GetDateTime(ordinal5));
            }
            int ordinal6 = reader.GetOrdinal("E_CopyReportBlanks");
            if (!reader.IsDBNull(ordinal6))
            {
                clientReportDefinition.E_CopyReportBlanks = reader.GetBoolean(ordinal6);
            }
            int ordinal7 = reader.GetOrdinal("E_CopyReportChecks");
            if (!reader.IsDBNull(ordinal7))
            {
                clientReportDefinition.E_CopyReportChecks = reader.GetBoolean(ordinal7);
            }
            int ordinal8 = reader.GetOrdinal("E_CopyReportRepeats");
            if (!reader.IsDBNull(ordinal8))
            {
                clientReportDefinition.E_CopyReportRepeats = reader.GetBoolean(ordinal8);
            }
            // The column name is spelled "Sampe" and must match the procedure's result set
            // exactly, since GetOrdinal fails on a missing name.
            int ordinal9 = reader.GetOrdinal("E_CopyReportSampe");
            if (!reader.IsDBNull(ordinal9))
            {
                clientReportDefinition.E_CopyReportSampe = reader.GetBoolean(ordinal9);
            }
            int ordinal10 = reader.GetOrdinal("E_CopyReportStdrCRM");
            if (!reader.IsDBNull(ordinal10))
            {
                clientReportDefinition.E_CopyReportStdrCRM = reader.GetBoolean(ordinal10);
            }
            int ordinal11 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal11))
            {
                // Flags keeps NULL as null, unlike the boolean columns, which fall back to false.
                clientReportDefinition.Flags = new int?(reader.GetInt32(ordinal11));
            }
            int ordinal12 = reader.GetOrdinal("H_CopyReportBlanks");
            if (!reader.IsDBNull(ordinal12))
            {
                clientReportDefinition.H_CopyReportBlanks = reader.GetBoolean(ordinal12);
            }
            int ordinal13 = reader.GetOrdinal("H_CopyReportChecks");
            if (!reader.IsDBNull(ordinal13))
            {
                clientReportDefinition.H_CopyReportChecks = reader.GetBoolean(ordinal13);
            }
            int ordinal14 = reader.GetOrdinal("H_CopyReportRepeats");
            if (!reader.IsDBNull(ordinal14))
            {
                clientReportDefinition.H_CopyReportRepeats = reader.GetBoolean(ordinal14);
            }
            int ordinal15 = reader.GetOrdinal("H_CopyReportSampe");
            if (!reader.IsDBNull(ordinal15))
            {
                clientReportDefinition.H_CopyReportSampe = reader.GetBoolean(ordinal15);
            }
            int ordinal16 = reader.GetOrdinal("H_CopyReportStdrCRM");
            if (!reader.IsDBNull(ordinal16))
            {
                clientReportDefinition.H_CopyReportStdrCRM = reader.GetBoolean(ordinal16);
            }
            int ordinal17 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal17))
            {
                clientReportDefinition.LastUpdatedBy = reader.GetString(ordinal17);
            }
            int ordinal18 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal18) && !reader.IsDBNull(ordinal18))
            {
                clientReportDefinition.LastUpdatedOn = new DateTime?(reader.GetDateTime(ordinal18));
            }
            int ordinal19 = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal19))
            {
                // LocationID and ReportType are plain ints, so NULL in either column reads back as
                // 0.
                clientReportDefinition.LocationID = reader.GetInt32(ordinal19);
            }
            int ordinal20 = reader.GetOrdinal("ReportType");
            if (!reader.IsDBNull(ordinal20))
            {
                clientReportDefinition.ReportType = reader.GetInt32(ordinal20);
            }
			return clientReportDefinition;
		}
	}
}
