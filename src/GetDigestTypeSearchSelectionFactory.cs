/*
 * Builds the GetDigestTypeSearch stored-procedure command from a GetDigestTypeSearchIdentity, and
 * maps parameter names back to property names for error reporting.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDigestTypeSearchSelectionFactory : ISelectionFactory<GetDigestTypeSearchIdentity>
    {
        #region ISelectionFactory<GetDigestTypeSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetDigestTypeSearchIdentity domainObject)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetDigestTypeSearch");

            // Unlike the insert and update factories, values are passed directly with no HasValue
            // branch, so a null filter reaches AddInParameter as a null value.
            db.AddInParameter(selectCommand, "active", System.Data.DbType.Boolean, domainObject.Active);

            db.AddInParameter(selectCommand, "digestTypeName", System.Data.DbType.String, domainObject.DigestTypeName);

            db.AddInParameter(selectCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID); 

            // currentPage, pageSize and sortBy go to the procedure as given; no defaults or range
            // checks are applied here.
            db.AddInParameter(selectCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(selectCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);

            db.AddInParameter(selectCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);

            return selectCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers active, digestTypeName and locationID among the parameters sent, plus five
            // entity names such as createdOn that this command does not send. currentPage,
            // pageSize, sortBy and any other name reach the default and throw ArgumentException.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "digestTypeID":
                    return "DigestTypeID";
                case "digestTypeName":
                    return "DigestTypeName";
                case "locationID":
                    return "LocationID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";                
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
