/*
 * Builds the command for the GetLabelSettingSearch stored procedure from a
 * GetLabelSettingSearchIdentity. It adds one input parameter for each of the identity's sixteen
 * properties, and it maps those parameter names back to the property names. The result rows are
 * meant to be read by a factory that handles the RCount column, such as
 * GetLabelSettingSearchFactory.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLabelSettingSearchSelectionFactory : ISelectionFactory<GetLabelSettingSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Reads domainObject without a null check, so a null identity throws
        /// NullReferenceException at the first property access.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetLabelSettingSearchIdentity domainObject)
        {
            DbCommand retVal = db.GetStoredProcCommand("GetLabelSettingSearch");
            // Every property is added as a parameter even when it is null, so the procedure always
            // gets the full list of sixteen. The nullable values go to AddInParameter as they are.
            db.AddInParameter(retVal, "labelSettingID", DbType.Int32, domainObject.LabelSettingID);
            db.AddInParameter(retVal, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(retVal, "workTypeID", DbType.Int32, domainObject.WorkTypeID);
            db.AddInParameter(retVal, "labelTypeID", DbType.Int32, domainObject.LabelTypeID);
            db.AddInParameter(retVal, "reportTemplateID", DbType.Int32, domainObject.ReportTemplateID);
            // String parameters are added as DbType.String with no size argument.
            db.AddInParameter(retVal, "labelSettingDescription", DbType.String, domainObject.LabelSettingDescription);
            db.AddInParameter(retVal, "defaulLabelQty", DbType.Int32, domainObject.DefaulLabelQty);
            // Each DbType here matches its property's type, such as Boolean for bool? and DateTime
            // for DateTime?, and must also agree with the type the procedure declares for that
            // parameter.
            db.AddInParameter(retVal, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(retVal, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(retVal, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(retVal, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(retVal, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            db.AddInParameter(retVal, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            // Paging and sort values are not checked. For example, a pageSize of 0 or a negative
            // currentPage reaches the procedure exactly as given.
            db.AddInParameter(retVal, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(retVal, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(retVal, "sortBy", DbType.String, domainObject.SortBy);
            return retVal;
        }
        
        /// <summary>
        /// Maps each of the sixteen parameter names to the property with the same name and an
        /// upper-case first letter, for example "workTypeID" to "WorkTypeID". The match is
        /// case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "labelSettingID":
                    return "LabelSettingID";
                case "locationID":
                    return "LocationID";
                case "workTypeID":
                    return "WorkTypeID";
                case "labelTypeID":
                    return "LabelTypeID";
                case "reportTemplateID":
                    return "ReportTemplateID";
                case "labelSettingDescription":
                    return "LabelSettingDescription";
                case "defaulLabelQty":
                    return "DefaulLabelQty";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // Any other name throws ArgumentException. The name is given as the parameter
                // name, and the message is the GenericResources string formatted with the current
                // culture.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
