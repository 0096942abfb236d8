/*
 * Builds the GetClientContactTypeSearch stored-procedure call from a
 * GetClientContactTypeSearchIdentity, one parameter per property. It also maps those parameter
 * names back to property names, which ClientContactTypeRepository uses when a search raises a
 * validation error.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using System;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
    /// Handles contruction of command used to Get ClientContactType Search.
	/// </summary>
	sealed class GetClientContactTypeSearchSelectionFactory : ISelectionFactory<GetClientContactTypeSearchIdentity>
	{
        /// <summary>
        /// Unlike the insert and update factories, every parameter is added with the property's
        /// value directly, with no HasValue or null branch; unset criteria are passed through as
        /// null values.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetClientContactTypeSearchIdentity domainObject)
        {
            // The eight parameters below are added in the identity's property order and bound by
            // name.
            DbCommand dbCommand = db.GetStoredProcCommand("GetClientContactTypeSearch");
            
            db.AddInParameter(dbCommand, "clientContactTypeID", System.Data.DbType.Int32, domainObject.ClientContactTypeID);
            db.AddInParameter(dbCommand, "divisionID", System.Data.DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(dbCommand, "clientContactTypeName", System.Data.DbType.String, domainObject.ClientContactTypeName);
            db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            

            return dbCommand;
        }

		#region IDbNameMapper Members

		/// <summary>
        /// Maps database to business entities.
		/// </summary>
		/// <param name="dbParameter">name of database parameter.</param>
        /// <returns>Name of the property in the ClientContactType business entity.</returns>
        /// <exception cref="ArgumentException">Thrown on invalid parameter name.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // Covers the eight names added above, matched case-sensitively; for example "pageSize"
            // yields "PageSize".
            switch (dbParameter)
            {
				case "clientContactTypeID":
					return "ClientContactTypeID";
				case "divisionID":
					return "DivisionID";
				case "clientContactTypeName":					
					return "ClientContactTypeName";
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
				// Any other name throws an ArgumentException carrying that name.
				default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
