/*
 * Builds the pulverizer search command from a GetPulverizerSearchIdentity, adding seven input
 * parameters, one per identity property. Filters left unset are passed on as null values. It also
 * translates procedure parameter names into entity property names when a validation error is
 * raised.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetPulverizerSearchSelectionFactory : ISelectionFactory<GetPulverizerSearchIdentity>, IDbToBusinessEntityNameMapper
    {
       public DbCommand ConstructSelectCommand( Database db, GetPulverizerSearchIdentity domainObject )
	   {
        // These parameter names must match the procedure's parameter names. The order of the calls
        // is the order in which the parameters are added to the command.
        DbCommand dbCommand = db.GetStoredProcCommand("GetPulverizerSearch");
        db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
        db.AddInParameter(dbCommand, "pulverizerName", DbType.String, domainObject.PulverizerName);
        db.AddInParameter(dbCommand, "pulverizerDescription", DbType.String, domainObject.PulverizerDescription);
        db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
        db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
        db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
        db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
		return dbCommand;
	   }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Some names handled here, such as createdOn or pulverizerID, are not parameters of
            // this command. Meanwhile currentPage, pageSize and sortBy have no case. For example,
            // "locationID" maps to "LocationID", but "sortBy" falls to the default and throws
            // ArgumentException.
            switch(dbParameter)
            {
                case "active":
                    return "Active";
                case "pulverizerID":
                    return "pulverizerID";
                case "pulverizerName":
                    return "PulverizerName";
                case "pulverizerDescription":
                    return "PulverizerDescription";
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
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
