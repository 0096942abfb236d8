/*
 * Builds the GetUnitTypeSearch stored-procedure command from a GetUnitTypeSearchIdentity, adding
 * all eleven of its properties as typed input parameters with camelCase names, and maps those
 * names back to the identity's PascalCase property names. Unlike the insert and update factories,
 * it has no null branches: each value, null or not, goes straight into AddInParameter. The mapper
 * accepts exactly the eleven names the command adds, so a name reported back from the procedure
 * translates only if it matches one of them exactly.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for UnitType.
    /// </summary>
    internal sealed class GetUnitTypeSearchSelectionFactory : ISelectionFactory<GetUnitTypeSearchIdentity>
    {
        public DbCommand ConstructSelectCommand(Database db, GetUnitTypeSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetUnitTypeSearch");

            // A null int? boxes to a null reference, so an unset filter reaches AddInParameter as
            // null rather than as a default 0.
            db.AddInParameter(dbCommand, "unitTypeID", DbType.Int32, domainObject.UnitTypeID);
            db.AddInParameter(dbCommand, "unitTypeName", DbType.String, domainObject.UnitTypeName);
            db.AddInParameter(dbCommand, "unitTypeDescription", DbType.String, domainObject.UnitTypeDescription);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            // Paging and sort values travel as ordinary parameters alongside the filters.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

         return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive and uses the camelCase names added above; "UnitTypeID" as
            // used by the by-ID factory would throw here.
            switch (dbParameter)
            {
                case "unitTypeID":
                    return "UnitTypeID";
                case "unitTypeName":
                    return "UnitTypeName";
                case "unitTypeDescription":
                    return "UnitTypeDescription";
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
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
