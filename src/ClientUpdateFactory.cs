/*
 * Builds the UpdateClient stored-procedure command from a Client and translates the procedure's
 * parameter names back into Client property names. ConstructUpdateCommand adds one input parameter
 * per persisted property, each with an explicit DbType. A null property is still added, through
 * the AddInParameter overload that takes no value, so the command carries the same parameter list
 * whatever the Client holds. ClientRepository.Save passes this factory to the base Save. When the
 * procedure raises a validation error, MapDbParameterToBusinessEntityProperty names the offending
 * property in RepositoryValidationException.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// To update a Client
    /// </summary>
    internal class ClientUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Client>
    {
        /// <summary>
        /// The class holds no state, so the fresh instance that Save creates for each call carries
        /// nothing between updates.
        /// </summary>
        public ClientUpdateFactory()
        {
        }


        /// <summary>
        /// To construct a DbCommand object with parameter values for this class' UpDate pattern.
        /// </summary>
        /// <param name="db">A Database object.</param>
        /// <param name="client">Client</param>
        public DbCommand ConstructUpdateCommand(Database db, Client client)
        {
            // Each parameter name added below must match a parameter of UpdateClient. It must also
            // appear as a case in MapDbParameterToBusinessEntityProperty, or a validation error
            // about it ends in ArgumentException.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateClient");

            // Each nullable property follows the same pattern: when it is null, the parameter is
            // added with only a name and a DbType; otherwise it is added with its value. For
            // example, Active null gives an active parameter with no value, while Active true
            // sends true.
            if (client.Active == null)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, client.Active);
            }
            // ClientID is added without a null check, so its value is sent as it is.
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, client.ClientID);
            if (client.ClientName == null)
            {
                db.AddInParameter(dbCommand, "clientName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "clientName", DbType.String, client.ClientName);
            }
            if (client.ClientZigNo == null)
            {
                db.AddInParameter(dbCommand, "clientZigNo", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "clientZigNo", DbType.Int32, client.ClientZigNo);
            }
            // CreatedBy and CreatedOn are part of the update call as well, whether null or not.
            if (client.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, client.CreatedBy);
            }
            // The date is sent as DbType.DateTime exactly as the Client holds it; no conversion
            // happens here.
            if (client.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, client.CreatedOn);
            }
            if (client.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, client.Flags);
            }
            if (client.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, client.LastUpdatedBy);
            }
            if (client.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, client.LastUpdatedOn);
            }
            if (client.LocationID == null)
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, client.LocationID);
            }
            if (client.SplitSuffix == null)
            {
                db.AddInParameter(dbCommand, "splitSuffix", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "splitSuffix", DbType.String, client.SplitSuffix);
            }
            if (client.MakeSplitStandardCount == null)
            {
                db.AddInParameter(dbCommand, "makeSplitStandardCount", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "makeSplitStandardCount", DbType.Int32, client.MakeSplitStandardCount);
            }
            if (client.IncludeSubJobPLog == null)
            {
                db.AddInParameter(dbCommand, "includeSubJobPLog", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "includeSubJobPLog", DbType.Boolean, client.IncludeSubJobPLog);
            }
            if (client.SieveSpecification == null)
            {
                db.AddInParameter(dbCommand, "sieveSpecification", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sieveSpecification", DbType.String, client.SieveSpecification);
            }
            // Property and parameter names differ here: IsCashClient is sent as CashClient, and
            // RequiresInvoiceMerge below as InvoiceMerge. These two parameter names also start
            // with an upper-case letter, unlike most.
            if (client.IsCashClient == null)
            {
                db.AddInParameter(dbCommand, "CashClient", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "CashClient", DbType.Boolean, client.IsCashClient);
            }
            if (client.RequiresInvoiceMerge == null)
            {
                db.AddInParameter(dbCommand, "InvoiceMerge", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "InvoiceMerge", DbType.Boolean, client.RequiresInvoiceMerge);
            }
            // The TAT parameter name is all upper case, and the mapper's case uses the same
            // spelling.
            if (client.TAT == null)
            {
                db.AddInParameter(dbCommand, "TAT", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "TAT", DbType.Int32, client.TAT);
            }
            if (client.ShortName == null)
            {
                db.AddInParameter(dbCommand, "shortName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "shortName", DbType.String, client.ShortName);
            }
            if (client.ResponsibleUnit == null)
            {
                db.AddInParameter(dbCommand, "responsibleUnit", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "responsibleUnit", DbType.String, client.ResponsibleUnit);
            }
            if (client.TaxCode == null)
            {
                db.AddInParameter(dbCommand, "taxCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "taxCode", DbType.String, client.TaxCode);
            }    
            // Every block in this method runs on each update, null or not, so removing one drops
            // that parameter from the call entirely.
            if (client.ClientFlexNo == null)
            {
                db.AddInParameter(dbCommand, "clientFlexNo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "clientFlexNo", DbType.String, client.ClientFlexNo);
            }
            if (client.TaxCode2 == null)
            {
                db.AddInParameter(dbCommand, "taxCode2", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "taxCode2", DbType.String, client.TaxCode2);
            }
            if (client.Rating == null)
            {
                db.AddInParameter(dbCommand, "rating", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "rating", DbType.String, client.Rating);
            }
           
            // StatusID is sent as Int32, matching the GetInt32 read of the StatusID column in the
            // row factories.
            if (client.StatusID == null)
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32, client.StatusID);
            }
            // The command is returned without being executed; running it is left to the caller.
            return dbCommand;
        }

        /// <summary>
        /// To map a DB entity data field to a business entity's property.
        /// </summary>
        /// <param name="dbParameter">DbParameter</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch compares exact, case-sensitive strings, so each key must be spelled
            // exactly like the parameter added in ConstructUpdateCommand: "clientName" maps to
            // "ClientName", but "ClientName" would fall to the default. For most keys, the result
            // is the parameter name with its first letter raised to upper case.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "clientID":
                    return "ClientID";
                case "clientName":
                    return "ClientName";
                case "clientZigNo":
                    return "ClientZigNo";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "splitSuffix":
                    return "SplitSuffix";
                case "makeSplitStandardCount":
                    return "MakeSplitStandardCount";
                case "sieveSpecification":
                    return "SieveSpecification";
                // Parameter names that already start in upper case are returned unchanged.
                case "CashClient":
                    return "CashClient";
                case "InvoiceMerge":
                    return "InvoiceMerge";
                case "TAT":
                    return "TAT";
                case "shortName":
                    return "ShortName";
                case "responsibleUnit":
                    return "ResponsibleUnit";
                case "taxCode":
                    return "TaxCode";
                case "includeSubJobPLog":
                    return "IncludeSubJobPLog";
                case "clientFlexNo":
                    return "ClientFlexNo";
                case "taxCode2":
                    return "taxCode2";
                case "rating":
                    return "rating";               
                case "statusID":
                    return "statusID";
                default:
                    // Parameters with no case here end up in this exception, which replaces the
                    // validation error.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
