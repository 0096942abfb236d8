using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A command object for the  GetPerformaSearch stored procedure.
    /// </summary>
    internal sealed class GetPerformaSearchSelectionFactory : ISelectionFactory<GetPerformaSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetPerformaSearchIdentity> Members

        #region Constructors
        /// <summary>
        /// Creates an instance of a GetPerformaSearchSelectionFactory
        /// </summary>
        public GetPerformaSearchSelectionFactory()
            : base()
        {

        }
        #endregion

        /// <summary>
        /// Constructs the command whose results will populate the given business domain object.
        /// </summary>
        /// <param name="db">The database that will be used to create the command.</param>
        /// <param name="domainObject">An identity object that specifies the criteria to be used to populate the target object.</param>
        /// <returns>A command that will return one or more business objects of the expected type.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetPerformaSearchIdentity domainObject)
        {    
		    // The stored procedure receives every search argument on each call, so a null identity
		    // property is sent as a parameter with a null value rather than left out.
		    DbCommand cmd = db.GetStoredProcCommand("GetPerformaSearch");
            db.AddInParameter(cmd, "performaID", DbType.Int32, domainObject.PerformaID);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "performaName", DbType.String, domainObject.PerformaName);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

		    return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the database parameter to the business entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter.</param>
        /// <returns>The associated business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Called by the repository's error handler to turn a parameter name reported by the
            // stored procedure into a property name; any name not listed here raises an
            // ArgumentException instead of a validation error.
            switch (dbParameter)
	        {
                // The returned names keep the casing shown here, which is not always the casing of
                // the business entity properties.
                case "active":
                    return "active";
                case "locationID":
                    return "LocationID";
                case "performaID":
                    return "PerformaID";
                case "performaName":
                    return "performaName";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
	        }
		   
        }

        #endregion
    }
}
