/*
 * Turns a GetSorbyFlexIntegrationSearchIdentity into a command for the
 * GetSorbyFlexIntegrationSearch stored procedure, with one typed input parameter per identity
 * property. It also maps each parameter name back to the property it came from. The two methods
 * must agree: every name added in ConstructSelectCommand needs a matching case in the mapper, or
 * the mapper throws for that name.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSorbyFlexIntegrationSearchSelectionFactory : ISelectionFactory<GetSorbyFlexIntegrationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetSorbyFlexIntegrationSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Always adds all sixteen parameters in the order of the identity's constructor;
        /// properties left null are still added, so the procedure receives every filter parameter
        /// whether or not it was set.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSorbyFlexIntegrationSearchIdentity domainObject)
        {
            // No null check is made on the identity, so it must not be null; its first property
            // access would throw.
            DbCommand command = db.GetStoredProcCommand("GetSorbyFlexIntegrationSearch");
            // Each DbType matches the identity's property type: Int64 for the three 64-bit IDs,
            // Int32 for LocationID, Flags and the paging values, Boolean for IsIntegrated and
            // DateTime for ProcessedOn.
            db.AddInParameter(command, "sorbyFlexIntegrationID", DbType.Int64, domainObject.SorbyFlexIntegrationID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "object_Action", DbType.String, domainObject.Object_Action);
            db.AddInParameter(command, "object_Key", DbType.String, domainObject.Object_Key);
            db.AddInParameter(command, "sourceSystemID", DbType.Int64, domainObject.SourceSystemID);
            db.AddInParameter(command, "object_Type", DbType.String, domainObject.Object_Type);
            db.AddInParameter(command, "destinationSystem", DbType.String, domainObject.DestinationSystem);
            db.AddInParameter(command, "messageType", DbType.String, domainObject.MessageType);
            db.AddInParameter(command, "isIntegrated", DbType.Boolean, domainObject.IsIntegrated);
            db.AddInParameter(command, "recordID", DbType.Int64, domainObject.RecordID);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "processedOn", DbType.DateTime, domainObject.ProcessedOn);
            db.AddInParameter(command, "processedBy", DbType.String, domainObject.ProcessedBy);
            // CurrentPage, PageSize and SortBy go to the procedure alongside the filters; no
            // paging or ordering is done here.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        /// <summary>
        /// Reverses the names from ConstructSelectCommand: each lower-camel parameter maps to the
        /// identity property with a leading capital, so "object_Key" gives "Object_Key". The switch
        /// is case-sensitive, so "SorbyFlexIntegrationID" with a capital S falls through to the
        /// default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {

				case "sorbyFlexIntegrationID":
					return "SorbyFlexIntegrationID";
				case "locationID":
					return "LocationID";
				case "object_Action":
					return "Object_Action";
				case "object_Key":
					return "Object_Key";
				case "sourceSystemID":
					return "SourceSystemID";
				case "object_Type":
					return "Object_Type";
				case "destinationSystem":
					return "DestinationSystem";
				case "messageType":
					return "MessageType";
				case "isIntegrated":
					return "IsIntegrated";
				case "recordID":
					return "RecordID";
				case "flags":
					return "Flags";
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


                // Unknown names throw ArgumentException, with the name as the parameter name and a
                // resource text as the message.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
