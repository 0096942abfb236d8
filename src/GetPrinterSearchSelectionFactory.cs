/*
 * Turns a GetPrinterSearchIdentity into a call to the GetPrinterSearch stored procedure, and maps
 * that procedure's parameter names back to identity property names. ConstructSelectCommand copies
 * every search criterion, then the paging and sorting values, into typed input parameters.
 * MapDbParameterToBusinessEntityProperty is the reverse table, used when a procedure error names
 * one of those parameters: a repository error handler splits the message at ':' and maps the first
 * part. The two methods share only the parameter names, so they must be edited together.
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
    internal sealed class GetPrinterSearchSelectionFactory : ISelectionFactory<GetPrinterSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetPrinterSearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetPrinterSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetPrinterSearch");
            // Each value goes straight from the identity with the DbType given here. The parameter
            // names must match the procedure's own, and the same names appear as the cases in the
            // mapper below.
            db.AddInParameter(dbCommand, "printerID", DbType.Int32, domainObject.PrinterID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "printerTypeID", DbType.Int32, domainObject.PrinterTypeID);
            db.AddInParameter(dbCommand, "reportTemplateID", DbType.Int32, domainObject.ReportTemplateID);
            db.AddInParameter(dbCommand, "printerName", DbType.String, domainObject.PrinterName);
            db.AddInParameter(dbCommand, "iPAddress", DbType.String, domainObject.IPAddress);
            db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "printerTypeName", DbType.String, domainObject.PrinterTypeName);
            db.AddInParameter(dbCommand, "userName", DbType.String, domainObject.UserName);
            // CurrentPage, PageSize and SortBy are forwarded as given, with no paging arithmetic
            // or sort-column checks on this side.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch compares names exactly and case-sensitively. For example, "iPAddress"
            // maps to "IPAddress", while "IPAddress" or "ipAddress" falls to the default and
            // throws.
            switch (dbParameter)
            {
                case "printerID":
                    return "PrinterID";
                case "locationID":
                    return "LocationID";
                case "printerTypeID":
                    return "PrinterTypeID";
                case "reportTemplateID":
                    return "ReportTemplateID";
                case "printerName":
                    return "PrinterName";
                case "iPAddress":
                    return "IPAddress";
                case "description":
                    return "Description";
                case "printerTypeName":
                    return "PrinterTypeName";
                case "userName":
                    return "UserName";
                case "active":
                    return "Active";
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
