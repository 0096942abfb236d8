/*
 * Turns a GetClientReportDefinitionSearchIdentity into the search stored-procedure command, one
 * input parameter per criterion, and maps those parameter names back to the identity's property
 * names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetClientReportDefinitionSearchSelectionFactory : ISelectionFactory<GetClientReportDefinitionSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetClientReportDefinitionSearchIdentity domainObject)
        {
            // All eight parameters are added unconditionally, with no null branch; a null
            // criterion such as a missing LocationID is passed as the nullable property's value
            // rather than left off the command.
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetClientReportDefinitionSearch");
            db.AddInParameter(storedProcCommand, "clientReportDefinitionID", DbType.Int32, domainObject.ClientReportDefinitionID);
            db.AddInParameter(storedProcCommand, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(storedProcCommand, "reportType", DbType.Int32, domainObject.ReportType);
            db.AddInParameter(storedProcCommand, "locationID", DbType.Int32, domainObject.LocationID);
            // Active is the only Boolean criterion and SortBy the only string; the rest are 32-bit
            // integers.
            db.AddInParameter(storedProcCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(storedProcCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(storedProcCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(storedProcCommand, "sortBy", DbType.String, domainObject.SortBy);
            return storedProcCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each of the eight parameter names maps to its PascalCase property, e.g.
            // "currentPage" to "CurrentPage"; matching is case-sensitive and any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "clientReportDefinitionID":
                    return "ClientReportDefinitionID";
                case "locationID":
                    return "LocationID";
                case "clientID":
                    return "ClientID";
                case "reportType":
                    return "ReportType";
                case "active":
                    return "Active";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
        }

        /// <summary>
        /// The constructor takes no arguments and sets nothing; the factory holds no state, so one
        /// instance can build any number of commands.
        /// </summary>
        public GetClientReportDefinitionSearchSelectionFactory()
        {
        }
    }
}
