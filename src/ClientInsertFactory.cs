/*
 * Turns a Client entity into an InsertClient stored-procedure command, reads back the key the
 * database assigns, and translates procedure parameter names into Client property names.
 * ConstructInsertCommand adds one input parameter per entity field, choosing the value-less
 * overload when the field is null, plus a clientID output parameter. After the command has run,
 * SetNewID copies that output value into client.ClientID, so it must be called after execution and
 * on the same command object. MapDbParameterToBusinessEntityProperty lets a validation error that
 * names a procedure parameter be reported against the matching property.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for ClientInsertFactory
    /// </summary>
    internal sealed class ClientInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Client>
    {

        #region IRepositoryInsertFactory Members

        /// <summary>
        /// Parameter names must match the InsertClient procedure exactly. Adding a Client field
        /// means adding a block here, a case in the mapper below and the parameter in the
        /// procedure.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Client client)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("InsertClient");

            // Every field follows the same pattern: a null property uses the three-argument
            // overload so no value is supplied, otherwise the property value is passed. For
            // example, a Client with Active null and ClientName "X" gets an active parameter with
            // no value and a clientName parameter holding "X".
            if (client.Active == null)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, client.Active);
            }

            // clientID is the only output parameter and is added whatever the entity holds; the
            // procedure writes the new key into it and SetNewID reads it back.
            db.AddOutParameter(dbCommand, "clientID", DbType.Int32, client.ClientID);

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

            if (client.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, client.CreatedBy);
            }

            // createdOn and lastUpdatedOn carry whatever DateTime the caller set; this factory
            // fills in no timestamps or user names itself, so a null CreatedOn reaches the
            // procedure with no value.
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

            // The parameter name CashClient differs from the property IsCashClient, and the mapper
            // below returns CashClient for it, so renaming either side means updating both places.
            if (client.IsCashClient == null)
            {
                db.AddInParameter(dbCommand, "CashClient", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "CashClient", DbType.Boolean, client.IsCashClient);
            }

            // Likewise InvoiceMerge carries RequiresInvoiceMerge and maps back to InvoiceMerge.
            if (client.RequiresInvoiceMerge == null)
            {
                db.AddInParameter(dbCommand, "InvoiceMerge", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "InvoiceMerge", DbType.Boolean, client.RequiresInvoiceMerge);
            }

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

            // taxCode, clientFlexNo, taxCode2 and rating are String parameters; nothing here
            // trims, validates or limits their length, so any limits come from the procedure or
            // the table.
            if (client.TaxCode == null)
            {
                db.AddInParameter(dbCommand, "taxCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "taxCode", DbType.String, client.TaxCode);
            }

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

            if (client.StatusID == null)
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32, client.StatusID);
            }



            // The command is returned unexecuted. The caller runs it and then calls SetNewID with
            // this same instance, because the output value lives in this command's parameter
            // collection.
            return dbCommand;
        }

        /// <summary>
        /// Writes the database-assigned key into the entity that was passed in, so after the insert
        /// the caller's Client carries its new ClientID.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Client client)
        {
            // The unboxing cast needs a boxed Int32: if the procedure leaves clientID as DBNull
            // the cast throws InvalidCastException, so the procedure has to assign it on every
            // successful insert.
            int id = (int)db.GetParameterValue(command, "clientID");
            client.ClientID = id;
        }


        /// <summary>
        /// Each of the 24 parameters added by ConstructInsertCommand, the clientID output included,
        /// has a case here. Most map to the property name with its first letter raised, e.g. flags
        /// gives Flags, while taxCode, taxCode2, rating and statusID are returned as they are, and
        /// CashClient and InvoiceMerge keep the parameter spelling.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            switch (dbParameter)
            {
                case "clientID":
                    return "ClientID";
                case "active":
                    return "Active";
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
                case "includeSubJobPLog":
                    return "IncludeSubJobPLog";
                case "clientFlexNo":
                    return "ClientFlexNo";
                case "taxCode":
                    return "taxCode";
                case "taxCode2":
                    return "taxCode2";
                case "rating":
                    return "rating";
                case "statusID":
                    return "statusID";
                // Any name not listed, including null or a name that differs only in case, since
                // string switch matching is exact, ends here in an ArgumentException whose message
                // is built from GenericResources.InvalidParameterName and whose ParamName is the
                // unknown name.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }

        }
        #endregion // IRepositoryInsertFactory Members
    }
}
