/*
 * Builds a command for a stored procedure that the caller names, using the values in a
 * GetManyLabelSettingByCustomIDsSearchIdentity. It adds six input parameters: an ID list, a field
 * name, and four nullable filters. The mapper translates those six parameter names into property
 * names and rejects any other name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyLabelSettingByCustomIDsSelectionFactory : ISelectionFactory<GetManyLabelSettingByCustomIDsSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Reads domainObject without a null check, so a null identity throws at the first property
        /// access.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetManyLabelSettingByCustomIDsSearchIdentity domainObject)
        {
            // The procedure name comes from the identity, so the named procedure must accept all
            // six parameters added below, under exactly these names.
            DbCommand retVal = db.GetStoredProcCommand(domainObject.StoredProcName);
            // The ID list is sent as a single string parameter; this method does not parse it or
            // check it.
            db.AddInParameter(retVal, "xmlIDS", DbType.String, domainObject.XMLIDS);
            db.AddInParameter(retVal, "fieldName", DbType.String, domainObject.FieldName);
            // The four filters are always added, including those left null, so the parameter list
            // does not change with what the caller supplied.
            db.AddInParameter(retVal, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(retVal, "workTypeID", DbType.Int32, domainObject.WorkTypeID);
            db.AddInParameter(retVal, "active", DbType.Boolean, domainObject.IsActive);
            db.AddInParameter(retVal, "flags", DbType.Int32, domainObject.Flags);
            return retVal;
        }
        
        /// <summary>
        /// Matching is exact and case-sensitive; a name other than these six throws
        /// ArgumentException with that name as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "xmlIDS":
                    return "XMLIDS";
                case "fieldName":
                    return "FieldName";
                case "locationID":
                    return "LocationID";
                case "workTypeID":
                    return "WorkTypeID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
