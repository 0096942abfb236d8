/*
 * Turns a GetChartSearchIdentity into the chart search stored-procedure command and maps each
 * parameter name back to the identity's property name for validation errors. The command is built
 * from the identity's properties, and on a validation error the mapper names the failing property.
 * The fourteen names added here and the fourteen the mapper accepts are the same, so both lists
 * must change together.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetChartSearchSelectionFactory : ISelectionFactory<GetChartSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructor

        public GetChartSearchSelectionFactory()
        {            
        }

       #endregion

        #region Methods

        public DbCommand ConstructSelectCommand(Database db, GetChartSearchIdentity domainObject)
        {
			DbCommand command = db.GetStoredProcCommand("GetChartSearch");
            // Each property is passed as is, including null. Unlike the insert factory there is no
            // null branch, so a null filter goes through the value overload of AddInParameter.
            db.AddInParameter(command, "chartID", DbType.Int64, domainObject.ChartID);
            db.AddInParameter(command, "chartDataID", DbType.Int64, domainObject.ChartDataID);
            db.AddInParameter(command, "chartSetID", DbType.Int64, domainObject.ChartSetID);
            db.AddInParameter(command, "name", DbType.String, domainObject.Name);
            db.AddInParameter(command, "chartTypeID", DbType.Int32, domainObject.ChartTypeID);
            db.AddInParameter(command, "sequence", DbType.Int32, domainObject.Sequence);
            // DivisionID is sent as Int16 to match its short property.
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "dataSourceID", DbType.Int32, domainObject.DataSourceID);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            // SortBy is passed as a string exactly as given.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The keys are the camelCase names added above. Matching is case-sensitive, and any
            // other name throws ArgumentException.
            switch (dbParameter)
            {
				case "chartID":
					return "ChartID";
				case "chartDataID":
					return "ChartDataID";
				case "chartSetID":
					return "ChartSetID";
				case "name":
					return "Name";
				case "chartTypeID":
					return "ChartTypeID";
				case "sequence":
					return "Sequence";
				case "divisionID":
					return "DivisionID";
				case "locationID":
					return "LocationID";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "dataSourceID":
					return "DataSourceID";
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
        #endregion
    }
}
