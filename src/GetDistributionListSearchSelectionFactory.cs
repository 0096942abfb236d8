using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is used to construct selection commands for DistributionList object.
    /// </summary>
	internal sealed class GetDistributionListSearchSelectionFactory : ISelectionFactory<GetDistributionListSearchIdentity>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Constructs a select command from the submitted database transaction and DistributionList
        /// object. 
        /// </summary>
        /// <param name="db">The database transaction object</param>
        /// <param name="domainObject">The GetDistributionListSearchIdentity</param>
        /// <returns>The constructed data command</returns>
        public DbCommand ConstructSelectCommand(Database db, GetDistributionListSearchIdentity domainObject)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetDistributionListSearch");
                       // Nullable values are passed as they are; a null filter reaches the
                       // procedure as a missing value, which the procedure treats as "no filter"
                       // or rejects.
                       db.AddInParameter(selectCommand, "distributionListID", DbType.Int32, domainObject.DistributionListID);
            db.AddInParameter(selectCommand, "emailDistributionGroupName", DbType.String, domainObject.EmailDistributionGroupName);
            db.AddInParameter(selectCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(selectCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(selectCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(selectCommand, "flags", DbType.Int32, domainObject.Flags);
            // currentPage and pageSize are passed without validation; zero or negative values
            // reach the procedure unchanged.
            db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy is sent as a typed parameter rather than joined into the command text.
            db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);
			return selectCommand;
        }

        /// <summary>
		/// Method to map a database parameter to the correct business entity property.
		/// </summary>
		/// <param name="dbParameter">The database parameter as string</param>
		/// <returns>The property name as string</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
		    // The cases mirror the nine parameters added above.
		    switch(dbParameter)
			{
                        case "distributionListID":
                return "DistributionListID";

            case "emailDistributionGroupName":
                return "EmailDistributionGroupName";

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
	 		        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		    }
		}
    }
}
