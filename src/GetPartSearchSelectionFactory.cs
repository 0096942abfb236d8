/*
 * Builds the command for the GetPartSearch stored procedure from a GetPartSearchIdentity, adding
 * one typed input parameter per criterion and paging setting, and translates each parameter name
 * back to the identity's property name. ConstructSelectCommand only prepares the command; the
 * caller executes it and maps the rows through the search row mapper. Both methods share one list
 * of camel-case parameter names, so a parameter added to the command needs a matching case in the
 * mapper, or any lookup of its name will throw.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetPartSearchSelectionFactory : ISelectionFactory<GetPartSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Every property is added even when it is null, so the command always holds all 24
        /// parameters, and a null criterion is passed with a null value rather than being left out.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetPartSearchIdentity domainObject)
        {
            // create command.
            var command = db.GetStoredProcCommand("GetPartSearch");

            // Add the parameters.
            db.AddInParameter(command, "partID", DbType.Int32, domainObject.PartID);
            db.AddInParameter(command, "partDescription", DbType.String, domainObject.PartDescription);
            // divisionID is sent as Int16, matching the short property and the 16-bit column that
            // the row mappers read.
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "manufacturer", DbType.String, domainObject.Manufacturer);
            db.AddInParameter(command, "mFGPartNum", DbType.String, domainObject.MFGPartNum);
            db.AddInParameter(command, "vendorID", DbType.Int32, domainObject.VendorID);
            db.AddInParameter(command, "vendorPartNum", DbType.String, domainObject.VendorPartNum);
            db.AddInParameter(command, "partType", DbType.String, domainObject.PartType);
            // Cost goes out as Decimal, and no precision or scale is set here.
            db.AddInParameter(command, "cost", DbType.Decimal, domainObject.Cost);
            db.AddInParameter(command, "costUnit", DbType.String, domainObject.CostUnit);
            db.AddInParameter(command, "currency", DbType.String, domainObject.Currency);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "expirationDate", DbType.DateTime, domainObject.ExpirationDate);
            db.AddInParameter(command, "location", DbType.String, domainObject.Location);
            db.AddInParameter(command, "quantity", DbType.Int32, domainObject.Quantity);
            db.AddInParameter(command, "model", DbType.String, domainObject.Model);
            db.AddInParameter(command, "subPartType", DbType.String, domainObject.SubPartType);
            db.AddInParameter(command, "maximumDensity", DbType.String, domainObject.MaximumDensity);
            db.AddInParameter(command, "maximumDensityUnit", DbType.Int32, domainObject.MaximumDensityUnit);
            db.AddInParameter(command, "maximumViscosity", DbType.String, domainObject.MaximumViscosity);
            db.AddInParameter(command, "maximumViscosityUnit", DbType.Int32, domainObject.MaximumViscosityUnit);
            // currentPage, pageSize and sortBy carry paging and ordering rather than filters, and
            // their values are forwarded without range or null checks.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        /// <summary>
        /// This is the case-sensitive inverse of the names added above: for example, partID maps to
        /// PartID, while PartID itself falls to the default branch and throws.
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
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // The format string is used without arguments, and the unknown name becomes
                    // the exception's parameter name.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
