/*
 * Turns a ClientReportDefinition into a call to the update stored procedure, sending every column
 * including the existing key so the procedure can find the row. It also maps parameter names found
 * in database validation errors back to entity property names. Unlike the insert factory, the key
 * goes in as an input parameter and nothing is read back after execution.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ClientReportDefinitionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ClientReportDefinition>
	{
		#region IUpdateFactory<ClientReportDefinition> Members

		public DbCommand ConstructUpdateCommand(Database db, ClientReportDefinition clientReportDefinition)
		{
			DbCommand cmd = db.GetStoredProcCommand("UpdateClientReportDefinition");

			db.AddInParameter(cmd, "active", DbType.Boolean, clientReportDefinition.Active);

			// An empty nullable field is declared without a value so the procedure still receives
			// the parameter. The same rule covers ClientID, CreatedOn, Flags and LastUpdatedOn,
			// and null strings in CreatedBy and LastUpdatedBy.
			if (!clientReportDefinition.ClientID.HasValue)
				db.AddInParameter(cmd, "clientID", DbType.Int32);
			else
				db.AddInParameter(cmd, "clientID", DbType.Int32, clientReportDefinition.ClientID);

			// Here the key is an input and selects the row the procedure changes.
			db.AddInParameter(cmd, "clientReportDefinitionID", DbType.Int32, clientReportDefinition.ClientReportDefinitionID);

			// The creation fields are sent on update too, so the procedure receives whatever the
			// entity currently holds for them.
			if (clientReportDefinition.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", DbType.String);
			else
				db.AddInParameter(cmd, "createdBy", DbType.String, clientReportDefinition.CreatedBy);

			if (!clientReportDefinition.CreatedOn.HasValue)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, clientReportDefinition.CreatedOn);

			// The ten copy-report flags, five with the e_ prefix and five with h_, are plain
			// booleans and are always sent with their current value.
			db.AddInParameter(cmd, "e_CopyReportBlanks", DbType.Boolean, clientReportDefinition.E_CopyReportBlanks);
			db.AddInParameter(cmd, "e_CopyReportChecks", DbType.Boolean, clientReportDefinition.E_CopyReportChecks);
			db.AddInParameter(cmd, "e_CopyReportRepeats", DbType.Boolean, clientReportDefinition.E_CopyReportRepeats);
			db.AddInParameter(cmd, "e_CopyReportSampe", DbType.Boolean, clientReportDefinition.E_CopyReportSampe);
			db.AddInParameter(cmd, "e_CopyReportStdrCRM", DbType.Boolean, clientReportDefinition.E_CopyReportStdrCRM);

			if (!clientReportDefinition.Flags.HasValue)
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32, clientReportDefinition.Flags);

			db.AddInParameter(cmd, "h_CopyReportBlanks", DbType.Boolean, clientReportDefinition.H_CopyReportBlanks);
			db.AddInParameter(cmd, "h_CopyReportChecks", DbType.Boolean, clientReportDefinition.H_CopyReportChecks);
			db.AddInParameter(cmd, "h_CopyReportRepeats", DbType.Boolean, clientReportDefinition.H_CopyReportRepeats);
			db.AddInParameter(cmd, "h_CopyReportSampe", DbType.Boolean, clientReportDefinition.H_CopyReportSampe);
			db.AddInParameter(cmd, "h_CopyReportStdrCRM", DbType.Boolean, clientReportDefinition.H_CopyReportStdrCRM);

			if (clientReportDefinition.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, clientReportDefinition.LastUpdatedBy);

			if (!clientReportDefinition.LastUpdatedOn.HasValue)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, clientReportDefinition.LastUpdatedOn);

			db.AddInParameter(cmd, "locationID", DbType.Int32, clientReportDefinition.LocationID);
			db.AddInParameter(cmd, "reportType", DbType.Int32, clientReportDefinition.ReportType);

			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Uses the same table as the insert factory plus the key, because the key is an input
		/// parameter here and a procedure validation error may name it; for example
		/// "clientReportDefinitionID" maps to "ClientReportDefinitionID".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "active":
					return "Active";
				case "clientID":
					return "ClientID";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "e_CopyReportBlanks":
					return "E_CopyReportBlanks";
				case "e_CopyReportChecks":
					return "E_CopyReportChecks";
				case "e_CopyReportRepeats":
					return "E_CopyReportRepeats";
				case "e_CopyReportSampe":
					return "E_CopyReportSampe";
				case "e_CopyReportStdrCRM":
					return "E_CopyReportStdrCRM";
				case "flags":
					return "Flags";
				case "h_CopyReportBlanks":
					return "H_CopyReportBlanks";
				case "h_CopyReportChecks":
					return "H_CopyReportChecks";
				case "h_CopyReportRepeats":
					return "H_CopyReportRepeats";
				case "h_CopyReportSampe":
					return "H_CopyReportSampe";
				case "h_CopyReportStdrCRM":
					return "H_CopyReportStdrCRM";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "reportType":
					return "ReportType";
				case "clientReportDefinitionID":
					return "ClientReportDefinitionID";
				default:
					{
						// Any other name raises ArgumentException carrying that name. Inside
						// HandleSqlException this exception propagates in place of the validation
						// exception.
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}

		#endregion
	}
}
