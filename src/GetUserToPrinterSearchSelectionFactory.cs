/*
 * Builds the GetUserToPrinterSearch stored procedure command from a
 * GetUserToPrinterSearchIdentity, adding one input parameter per criterion. It also maps the
 * procedure's parameter names back for error reporting. Values go straight from the nullable
 * properties with no null branch, so an unset criterion is sent as a null value and reaches the
 * procedure as NULL.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetUserToPrinterSearchSelectionFactory : ISelectionFactory<GetUserToPrinterSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetUserToPrinterSearchSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, GetUserToPrinterSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetUserToPrinterSearch");
 
            // These names must match the procedure's own parameter names. All seven criteria are
            // always added, with paging and sorting last.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
 
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
 
            db.AddInParameter(dbCommand, "printerID", DbType.String, domainObject.PrinterID);
 
            db.AddInParameter(dbCommand, "userName", DbType.String, domainObject.UserName);
 
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each name maps to itself, so an error naming "pageSize" is reported as "pageSize"
            // rather than a PascalCase property name. Any name outside the seven throws
            // ArgumentException with that name.
            switch (dbParameter)
            {
                case "active":
                    return "active";
                 
                case "locationID":
                    return "locationID";
                 
                case "printerID":
                    return "printerID";
                 
                case "userName":
                    return "userName";
                 
                case "currentPage":
                    return "currentPage";

                case "pageSize":
                    return "pageSize";

                case "sortBy":
                    return "sortBy";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
} 
