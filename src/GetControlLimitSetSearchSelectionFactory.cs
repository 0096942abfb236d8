/*
 * Turns a GetControlLimitSetSearchIdentity into a command for the GetControlLimitSetSearch stored
 * procedure. ConstructSelectCommand adds fifteen input parameters, one per property, in the order
 * the identity's constructor declares them. MapDbParameterToBusinessEntityProperty is the reverse
 * lookup from parameter name to property name, covering the same fifteen names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Implementation class for GetControlLimitSetSearch that constructs a SELECT SP to be used to query the database
    // for ControlLimitSet with the given search parameters
    internal sealed class GetControlLimitSetSearchSelectionFactory : ISelectionFactory<GetControlLimitSetSearchIdentity>
    {
        #region ISelectionFactory<GetControlLimitSetSearchIdentity> Members

        // Produce a Command Object from the given Database Object
        public DbCommand ConstructSelectCommand(Database db, GetControlLimitSetSearchIdentity domainObject)
        {
            // domainObject is dereferenced for every parameter, so a null identity throws
            // NullReferenceException when the first value is read.
            DbCommand cmd = db.GetStoredProcCommand("GetControlLimitSetSearch");

            // Unlike the insert factory, nullable values go straight to AddInParameter without a
            // HasValue test, so an empty filter is handed over as a null value.
            db.AddInParameter(cmd, "controlLimitSetID", DbType.Int64, domainObject.ControlLimitSetID);
            db.AddInParameter(cmd, "chartID", DbType.Int64, domainObject.ChartID);
            db.AddInParameter(cmd, "chartDataID", DbType.Int64, domainObject.ChartDataID);
            db.AddInParameter(cmd, "chartTypeID", DbType.Int32, domainObject.ChartTypeID);
            db.AddInParameter(cmd, "description", DbType.String, domainObject.Description);
            db.AddInParameter(cmd, "statisticalAnalysisID", DbType.Int64, domainObject.StatisticalAnalysisID);
            db.AddInParameter(cmd, "sequence", DbType.Int32, domainObject.Sequence);
            db.AddInParameter(cmd, "groupID", DbType.Int32, domainObject.GroupID);
            // Each DbType mirrors the property's CLR type, here Int16 for short?. Changing one
            // side without the other changes how the value is bound.
            db.AddInParameter(cmd, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sorting travel as ordinary parameters next to the filters.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        // This adapter maps database parameter names to business entity property names
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each parameter name maps to the same name with an upper-case first letter; for
            // example, "groupID" gives "GroupID".
            switch(dbParameter)
            {
                case "controlLimitSetID":
                    return "ControlLimitSetID";
                case "chartID":
                    return "ChartID";
                case "chartDataID":
                    return "ChartDataID";
                case "chartTypeID":
                    return "ChartTypeID";
                case "description":
                    return "Description";
                case "statisticalAnalysisID":
                    return "StatisticalAnalysisID";
                case "sequence":
                    return "Sequence";
                case "groupID":
                    return "GroupID";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // A name outside the fifteen throws ArgumentException with that name as
                    // ParamName. This includes a name that differs only in case, such as
                    // "GroupID".
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
