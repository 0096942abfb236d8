/*
 * Builds the GetLabSectionSearch command from a GetLabSectionSearchIdentity, turning every search
 * field, paging value and sort key into an input parameter. The repository's GetLabSectionSearch
 * runs it through Find, and on a user-raised SQL error HandleSqlException uses this class to turn
 * a procedure parameter name into a property name.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using GenericRes = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLabSectionSearchSelectionFactory : ISelectionFactory<GetLabSectionSearchIdentity>
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, GetLabSectionSearchIdentity domainObject)
        {
            DbCommand dbCommandWrapper = db.GetStoredProcCommand("GetLabSectionSearch");
            // Nullable values go in as they are, with no null branch like those in the insert and
            // update factories; an empty Nullable boxes to a null object.
            db.AddInParameter(dbCommandWrapper, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommandWrapper, "departmentID", DbType.Int32, domainObject.DepartmentID);
            db.AddInParameter(dbCommandWrapper, "departmentName", DbType.String, domainObject.DepartmentName);
            db.AddInParameter(dbCommandWrapper, "labSectionName", DbType.String, domainObject.LabSectionName);
            db.AddInParameter(dbCommandWrapper, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommandWrapper, "defaultPrinterID", DbType.Int32, domainObject.DefaultPrinterID);
            db.AddInParameter(dbCommandWrapper, "labSectionCode", DbType.String, domainObject.LabSectionCode);
            // currentPage, pageSize and sortBy are passed on without defaults or range checks, so
            // null, zero or negative values reach the procedure unchanged.
            db.AddInParameter(dbCommandWrapper, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommandWrapper, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommandWrapper, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommandWrapper;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Most names come back unchanged in camel case; "defaultPrinterID" and "labSectionCode"
        /// map to the Pascal case property names.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Traced: an error message starting "labSectionCode:" gives "LabSectionCode", which
            // HandleSqlException puts into the RepositoryValidationException.
            switch (dbParameter)
            {
                case "departmentName":
                    return "departmentName";
                case "departmentID":
                    return "departmentID";
                case "locationID":
                    return "locationID";
                case "labSectionName":
                    return "labSectionName";
                case "active":
                    return "active";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                case "defaultPrinterID":
                    return "DefaultPrinterID";
                case "labSectionCode":
                    return "LabSectionCode";
                default:
                    // Here the unknown name is passed as ArgumentException's paramName, and the
                    // message is the InvalidParameterName resource formatted with no arguments.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericRes.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
