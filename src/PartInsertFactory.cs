/*
 * Builds the command for the InsertPart stored procedure from a Part and hands back the key the
 * database assigns. ConstructInsertCommand sends every Part property except the key as input and
 * declares partID as an Int32 output; the caller executes the command and then calls SetNewID,
 * which copies the output value into the same Part. The mapper turns each of these parameter
 * names, the output included, back into Part property names, so a new parameter also needs a case
 * there.
 */
using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class PartInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Part>
    {

        /// <summary>
        /// The Part's current PartID is never sent; the key comes only from the output parameter.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Part part)
        {
            // create command.
            var command = db.GetStoredProcCommand("InsertPart");

            // Add the parameters.
            db.AddInParameter(command, "partDescription", System.Data.DbType.String, part.PartDescription);
            // Each value is passed as read from the Part, with no null or range checks, so any
            // validation has to happen before this call.
            db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, part.DivisionID);
            db.AddInParameter(command, "manufacturer", System.Data.DbType.String, part.Manufacturer);
            db.AddInParameter(command, "mFGPartNum", System.Data.DbType.String, part.MFGPartNum);
            db.AddInParameter(command, "vendorID", System.Data.DbType.Int32, part.VendorID);
            db.AddInParameter(command, "vendorPartNum", System.Data.DbType.String, part.VendorPartNum);
            db.AddInParameter(command, "partType", System.Data.DbType.String, part.PartType);
            db.AddInParameter(command, "cost", System.Data.DbType.Decimal, part.Cost);
            db.AddInParameter(command, "costUnit", System.Data.DbType.String, part.CostUnit);
            db.AddInParameter(command, "currency", System.Data.DbType.String, part.Currency);
            db.AddInParameter(command, "active", System.Data.DbType.Boolean, part.Active);
            db.AddInParameter(command, "expirationDate", System.Data.DbType.DateTime, part.ExpirationDate);
            db.AddInParameter(command, "location", System.Data.DbType.String, part.Location);
            db.AddInParameter(command, "quantity", System.Data.DbType.Int32, part.Quantity);
            db.AddInParameter(command, "model", System.Data.DbType.String, part.Model);
            db.AddInParameter(command, "subPartType", System.Data.DbType.String, part.SubPartType);
            db.AddInParameter(command, "maximumDensity", System.Data.DbType.String, part.MaximumDensity);
            db.AddInParameter(command, "maximumDensityUnit", System.Data.DbType.Int32, part.MaximumDensityUnit);
            db.AddInParameter(command, "maximumViscosity", System.Data.DbType.String, part.MaximumViscosity);
            db.AddInParameter(command, "maximumViscosityUnit", System.Data.DbType.Int32, part.MaximumViscosityUnit);
            // The flags and the created and updated audit values are sent as the caller set them,
            // and nothing here stamps a user or a time.
            db.AddInParameter(command, "flags", System.Data.DbType.Int32, part.Flags);
            db.AddInParameter(command, "createdBy", System.Data.DbType.String, part.CreatedBy);
            db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, part.CreatedOn);
            db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, part.LastUpdatedBy);
            db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, part.LastUpdatedOn);

            // The size 4 is the byte width of an Int32 output value.
            db.AddOutParameter(command, "partID", System.Data.DbType.Int32, 4);

            return command;
        }

        /// <summary>
        /// Call this only after the command has executed, because execution is what fills in the
        /// output values; calling it earlier reads a value the database has not set.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Part part)
        {
            // The cast unboxes the output value directly, so it requires a non-null Int32, and a
            // database NULL here ends in an exception instead of an ID.
            int newID = (int)db.GetParameterValue(command, "PartID");

            // The new key is written into the Part that was inserted, so the caller's object is
            // updated in place.
            part.PartID = newID;
        }


        /// <summary>
        /// Covers all 26 parameter names of the insert command, including the partID output; any
        /// other name throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "partID":
                    return "PartID";
                case "partDescription":
                    return "PartDescription";
                case "divisionID":
                    return "DivisionID";
                case "manufacturer":
                    return "Manufacturer";
                case "mFGPartNum":
                    return "MFGPartNum";
                case "vendorID":
                    return "VendorID";
                case "vendorPartNum":
                    return "VendorPartNum";
                case "partType":
                    return "PartType";
                case "cost":
                    return "Cost";
                case "costUnit":
                    return "CostUnit";
                case "currency":
                    return "Currency";
                case "active":
                    return "Active";
                case "expirationDate":
                    return "ExpirationDate";
                case "location":
                    return "Location";
                case "quantity":
                    return "Quantity";
                case "model":
                    return "Model";
                case "subPartType":
                    return "SubPartType";
                case "maximumDensity":
                    return "MaximumDensity";
                case "maximumDensityUnit":
                    return "MaximumDensityUnit";
                case "maximumViscosity":
                    return "MaximumViscosity";
                case "maximumViscosityUnit":
                    return "MaximumViscosityUnit";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
