/*
 * Builds the widget search command from a search identity and maps its parameter names back to
 * entity properties for validation errors. Each of the twenty properties becomes an input
 * parameter whether or not it is null, so the procedure always receives the full set and decides
 * itself how a null filter behaves. The mapper's switch lists exactly those twenty lower-camel
 * names, each mapped to the matching property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDashboardWidgetSearchSelectionFactory : ISelectionFactory<GetDashboardWidgetSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, GetDashboardWidgetSearchIdentity domainObject)
        {
            // The parameter names must match the stored procedure's parameter names, and DbType
            // tells the provider how to send each value.
            DbCommand selectCommand = db.GetStoredProcCommand("GetDashboardWidgetSearch");

            // Nullable values are added directly, without HasValue checks, unlike the insert
            // factory, which leaves out unset fields.
            db.AddInParameter(selectCommand, "dashboardWidgetID", DbType.Int32, domainObject.DashboardWidgetID);
            db.AddInParameter(selectCommand, "dashboardID", DbType.Int32, domainObject.DashboardID);
            db.AddInParameter(selectCommand, "widgetID", DbType.Int32, domainObject.WidgetID);
            db.AddInParameter(selectCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(selectCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(selectCommand, "width", DbType.Int32, domainObject.Width);
            db.AddInParameter(selectCommand, "height", DbType.Int32, domainObject.Height);
            db.AddInParameter(selectCommand, "cssClass", DbType.String, domainObject.CssClass);
            db.AddInParameter(selectCommand, "cssStyle", DbType.String, domainObject.CssStyle);
            db.AddInParameter(selectCommand, "primaryTable", DbType.String, domainObject.PrimaryTable);
            db.AddInParameter(selectCommand, "sequence", DbType.Int32, domainObject.Sequence);
            // The parameter name is the lower-case "default", and the value read is the property
            // set from the @default constructor argument.
            db.AddInParameter(selectCommand, "default", DbType.Boolean, domainObject.Default);
            db.AddInParameter(selectCommand, "userName", DbType.String, domainObject.UserName);
            db.AddInParameter(selectCommand, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(selectCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(selectCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            db.AddInParameter(selectCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            // Paging and sorting come last and pass through untouched. For example, currentPage 2
            // with pageSize 25 is sent as the integers 2 and 25, and no paging arithmetic is done
            // here.
            db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);
            return selectCommand;

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names are matched case-sensitively. "dashboardID" maps to "DashboardID", but
            // "DashboardID" with a capital D matches no case and falls through to the exception.
            switch (dbParameter)
            {
                case "dashboardWidgetID":
                    return "DashboardWidgetID";
                case "dashboardID":
                    return "DashboardID";
                case "widgetID":
                    return "WidgetID";
                case "flags":
                    return "Flags";
                case "active":
                    return "Active";
                case "width":
                    return "Width";
                case "height":
                    return "Height";
                case "cssClass":
                    return "CssClass";
                case "cssStyle":
                    return "CssStyle";
                case "primaryTable":
                    return "PrimaryTable";
                case "sequence":
                    return "Sequence";
                case "default":
                    return "Default";
                case "userName":
                    return "UserName";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }
            // Any name outside the twenty reaches this line, so a caller mapping an unknown name
            // gets an ArgumentException whose parameter name is the rejected name.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }

        #endregion

    }
}
