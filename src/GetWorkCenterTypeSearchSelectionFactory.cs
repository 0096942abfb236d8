namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;


    /// <summary>
    /// This class is responsible for searching the database for WorkCenterTypes, one page at a time.
    /// </summary>
    internal sealed class GetWorkCenterTypeSearchSelectionFactory : ISelectionFactory<GetWorkCenterTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database object.</param>
        /// <param name="domainObject">The search criteria.</param>
        /// <returns>The database command to retrieve the data.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetWorkCenterTypeSearchIdentity domainObject)
        {
            // All six parameters are always added, even when their values are null, so the
            // procedure receives a fixed argument list.
            DbCommand command = db.GetStoredProcCommand("GetWorkCenterTypeSearch");
            db.AddInParameter(command, "workCenterTypeID", DbType.Int32, domainObject.WorkCenterTypeID);
            db.AddInParameter(command, "workCenterTypeName", DbType.String, domainObject.WorkCenterTypeName);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            // The paging inputs go straight to the procedure. Any validation of them happens in
            // the database.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            // The sort text is passed as a parameter value, not concatenated into SQL here.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The keys must match the names added above, including case. Any other name throws
            // ArgumentException.
            switch(dbParameter)
            {
               case "workCenterTypeID":
                    {
                        return "WorkCenterTypeID";
                    }

               case "workCenterTypeName":
                    {
                        return "WorkCenterTypeName";
                    }

               case "locationID":
                    {
                        return "LocationID";
                    }

               case "currentPage":
                    {
                        return "CurrentPage";
                    }

               case "pageSize":
                    {
                        return "PageSize";
                    }

               case "sortBy":
                    {
                        return "SortBy";
                    }

                default:
                    {
                        throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                    }
            }
        }
    }
}
