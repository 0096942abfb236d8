/*
 * Carries the filter, paging and sort values for a role search and turns them into a call to the
 * GetRoleSearch stored procedure. GetRoleSearchIdentity bundles the nine search arguments into one
 * object so they fit the single-argument selection factory. ConstructSelectCommand then adds one
 * input parameter per property. The mapper converts a parameter name reported by a database
 * validation error back into a name for the exception.
 */
using System;
using System.Data.Common;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Plain holder of search criteria with no checks. Any property may be null, since every
    /// value-type property is nullable and the strings are not validated.
    /// </summary>
    internal class GetRoleSearchIdentity
    {
        /// <summary>
        /// The constructor takes locationID before roleID, the reverse of the property order, so
        /// callers passing by position must follow this order.
        /// </summary>
        public GetRoleSearchIdentity( Nullable<bool> active , Nullable<int> locationID , Nullable<int> roleID , string roleName , string description , Nullable<int> currentPage , Nullable<int> pageSize , string sortBy, Nullable<short> divisionID )
        {
            this.Active = active;
            this.RoleID = roleID ;
            this.LocationID = locationID ;
            this.RoleName = roleName;
            this.Description = description;
            this.CurrentPage = currentPage ;
            this.PageSize = pageSize ;
            this.SortBy = sortBy;
            this.DivisionID = divisionID;
            
        }

        public Nullable<bool> Active { get; set; }
        public Nullable<int> RoleID { get; set; }
        public Nullable<int> LocationID { get; set; }
        public string RoleName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// CurrentPage and PageSize go straight to the procedure with no range check here, so any
        /// paging rules are enforced by the procedure.
        /// </summary>
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }
        public Nullable<short> DivisionID { get; set; }
    }
    internal sealed class GetRoleSearchSelectionFactory : ISelectionFactory<GetRoleSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetRoleSearchSelectionFactory()
        {
        }
        /// <summary>
        /// Adds nine parameters, each typed to match its property, and returns the command without
        /// running it.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetRoleSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetRoleSearch");
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "roleID", DbType.Int32, domainObject.RoleID);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "roleName", DbType.String, domainObject.RoleName);
			db.AddInParameter(command, "description", DbType.String, domainObject.Description);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			// DivisionID is sent as Int16, the same width the row factories use to read it back.
			db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            
			return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Each listed name returns itself, except "divisionID", which returns "DivisionID". Any
        /// name not listed throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "active";
                case "roleID":
                    return "roleID";
                case "locationID":
                    return "locationID";
                case "roleName":
                    return "roleName";
                case "description":
                    return "description";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                case "divisionID":
                    return "DivisionID";

                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
