/*
 * Builds the command for the integration service search procedure from a
 * GetSorbyIntegrationServiceSearchIdentity, binding every criterion, paging value and sort option
 * as a typed input parameter. It also maps each of those parameter names back to its entity
 * property name. The repository uses that mapping to attach a procedure-raised validation error to
 * the right property. The two methods name the same twenty parameters, so a parameter added to one
 * belongs in the other too.
 */
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSorbyIntegrationServiceSearchSelectionFactory : ISelectionFactory<GetSorbyIntegrationServiceSearchIdentity>
	{
        public DbCommand ConstructSelectCommand(Database db, GetSorbyIntegrationServiceSearchIdentity domainObject)
		{
			// The identity must not be null, because every property is read from it below.
			DbCommand dbCommand = db.GetStoredProcCommand("GetSorbyIntegrationServiceSearch");

			// Nullable values are passed straight through, unlike the insert factory, which binds
			// null properties through the value-less overload.
			db.AddInParameter(dbCommand, "sorbyIntegrationServiceID", DbType.Int64, domainObject.SorbyIntegrationServiceID);
			db.AddInParameter(dbCommand, "messageXML", DbType.String, domainObject.MessageXML);
			db.AddInParameter(dbCommand, "sourceSystemID", DbType.Int64, domainObject.SourceSystemID);
			db.AddInParameter(dbCommand, "destinationSystem", DbType.String, domainObject.DestinationSystem);
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(dbCommand, "sourceJobID", DbType.String, domainObject.SourceJobID);
			db.AddInParameter(dbCommand, "messageType", DbType.String, domainObject.MessageType);
			db.AddInParameter(dbCommand, "action", DbType.String, domainObject.Action);
			// DbType must agree with the identity's property type: int? fields such as Flags and
			// LocationID bind as Int32, and long? fields bind as Int64.
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "isProcessed", DbType.Boolean, domainObject.IsProcessed);
			db.AddInParameter(dbCommand, "errorDescription", DbType.String, domainObject.ErrorDescription);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "receivedOn", DbType.DateTime, domainObject.ReceivedOn);
			db.AddInParameter(dbCommand, "receivedBy", DbType.String, domainObject.ReceivedBy);
			db.AddInParameter(dbCommand, "processedOn", DbType.DateTime, domainObject.ProcessedOn);
			db.AddInParameter(dbCommand, "processedBy", DbType.String, domainObject.ProcessedBy);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

		/// <summary>
		/// Translates a parameter name from a procedure's validation message into the entity
		/// property name; for example, "sourceJobID" becomes "SourceJobID". The match is
		/// case-sensitive, so "SourceJobID" itself falls to the default and throws an
		/// ArgumentException carrying that name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "sorbyIntegrationServiceID":
					return "SorbyIntegrationServiceID";
				case "messageXML":
					return "MessageXML";
				case "sourceSystemID":
					return "SourceSystemID";
				case "destinationSystem":
					return "DestinationSystem";
				case "jobID":
					return "JobID";
				case "sourceJobID":
					return "SourceJobID";
				case "messageType":
					return "MessageType";
				case "action":
					return "Action";
				case "flags":
					return "Flags";
				case "isProcessed":
					return "IsProcessed";
				case "errorDescription":
					return "ErrorDescription";
				case "locationID":
					return "LocationID";
				case "active":
					return "Active";
				case "receivedOn":
					return "ReceivedOn";
				case "receivedBy":
					return "ReceivedBy";
				case "processedOn":
					return "ProcessedOn";
				case "processedBy":
					return "ProcessedBy";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
