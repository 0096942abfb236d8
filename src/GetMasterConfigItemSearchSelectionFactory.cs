/*
 * Turns a GetMasterConfigItemSearchIdentity into the GetMasterConfigItemSearch command, one input
 * parameter per property. It also maps those parameter names back to property names when the
 * procedure reports a validation error. Flags and the created and updated audit fields are results
 * only and are not search inputs.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetMasterConfigItemSearchSelectionFactory : ISelectionFactory<GetMasterConfigItemSearchIdentity>
    {
        /// <summary>
        /// Every criterion is added even when it is null; a null Nullable boxes to a null object.
        /// The procedure therefore always receives all thirteen names and handles absent values
        /// itself.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetMasterConfigItemSearchIdentity domainObject)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetMasterConfigItemSearch");

             // These lower-camel names must match both the procedure's parameter names and the
             // case labels in the mapper below.
             db.AddInParameter(selectCommand, "masterConfigItemID", DbType.Int64, domainObject.MasterConfigItemID);

             db.AddInParameter(selectCommand, "name", DbType.String, domainObject.Name);

             db.AddInParameter(selectCommand, "description", DbType.String, domainObject.Description);

             db.AddInParameter(selectCommand, "masterConfigTypeID", DbType.Int32, domainObject.MasterConfigTypeID);

             db.AddInParameter(selectCommand, "masterConfigDataCategory", DbType.String, domainObject.MasterConfigDataCategory);

             db.AddInParameter(selectCommand, "masterConfigData", DbType.String, domainObject.MasterConfigData);

             db.AddInParameter(selectCommand, "masterConfigDataType", DbType.String, domainObject.MasterConfigDataType);

             db.AddInParameter(selectCommand, "active", DbType.Boolean, domainObject.Active);

             db.AddInParameter(selectCommand, "locationID", DbType.Int32, domainObject.LocationID);

             // The DbType widths must agree with the property types, so DivisionID goes as Int16
             // and LocationID as Int32.
             db.AddInParameter(selectCommand, "divisionID", DbType.Int16, domainObject.DivisionID);

             db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

             db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);

             db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);

             return selectCommand;
        }

        /// <summary>
        /// Used when the procedure raises a validation error that names a parameter. For example,
        /// "pageSize" becomes "PageSize". Matching is case-sensitive, so the input "PageSize" would
        /// itself throw.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "masterConfigItemID":
                    return "MasterConfigItemID";

                case "name":
                    return "Name";

                case "description":
                    return "Description";

                case "masterConfigTypeID":
                    return "MasterConfigTypeID";

                case "masterConfigDataCategory":
                    return "MasterConfigDataCategory";

                case "masterConfigData":
                    return "MasterConfigData";

                case "masterConfigDataType":
                    return "MasterConfigDataType";

                case "active":
                    return "Active";

                case "locationID":
                    return "LocationID";

                case "divisionID":
                    return "DivisionID";

                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";

                // Any name this command does not send throws ArgumentException, which carries the
                // unknown name as its parameter name.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
