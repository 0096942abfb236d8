namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;


    /// <summary>
    /// Factory that constructs database commands and parameters for searching the data model for
    /// SQCAction instances.
    /// </summary>
    /// <remarks>
    /// This class was auto-generated on 9/12/2011 10:48:17 AM by abstract factory generation tool.
    /// </remarks>
    internal sealed class GetSQCActionSearchSelectionFactory : ISelectionFactory<GetSQCActionSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<SQCAction> Members
        /// <summary>
        /// Constructs a database command used for searching the data model for instances matching the given criteria.
        /// </summary>
        /// <param name="db">A entlib Database instance.  Used to create command and set parameters.</param>
        /// <param name="domainObject">The search criteria.</param>
        /// <returns>A fully configured DbCommand instance.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetSQCActionSearchIdentity domainObject)
        {
            // All eight criteria are always added, null or not, and passed straight to the
            // procedure.
            DbCommand command = db.GetStoredProcCommand("GetSQCActionSearch");
            // A null value is handed to AddInParameter as it is; unlike the insert and update
            // factories, there is no separate branch for nulls.
            db.AddInParameter(command, "sQCActionID", DbType.Int32, domainObject.SQCActionID);
            db.AddInParameter(command, "name", DbType.String, domainObject.Name);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            // Paging values go through unchecked, so zero or negative numbers reach the procedure.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy is passed as a plain string and is interpreted only by the procedure.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
        #endregion
		
        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps the db query or parameter name to a corresponding SQCAction property.
        /// </summary>
        /// <param name="dbParameter">The db parameter name to map.</param>
        /// <returns>The corresponding SQCAction property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps the camel-case parameter names used above to the identity's property names, for
            // validation errors.
            switch (dbParameter)
            {
				case "sQCActionID":
					return "SQCActionID";
				case "name":
					return "Name";
				case "locationID":
					return "LocationID";
				case "divisionID":
					return "DivisionID";
				case "flags":
					return "Flags";
                // Paging and sort parameters can be mapped too, even though they are not entity
                // fields.
                case "currentPage":
					return "CurrentPage";
                case "pageSize":
					return "PageSize";
                case "sortBy":
					return "SortBy";
				default:
					// Any other name throws ArgumentException, so the procedure's errors must use
					// one of these names.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
