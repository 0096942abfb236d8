using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///		<para>Represents a factory type for handling selection by DbCommand for entity GetClientConsolidationReqDetailSearch.</para>
    /// </summary>
    internal sealed class GetClientConsolidationReqDetailSearchSelectionFactory : ISelectionFactory<GetClientConsolidationReqDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		///		Initializes a new instance of the <see cref="BraveNor.LIMS.DAL.DataAccess.GetClientConsolidationReqDetailSearchSelectionFactory"/> class.
		/// </summary>
        public GetClientConsolidationReqDetailSearchSelectionFactory()
        {
        }

        /// <summary>
        ///		Constructs a <see cref="DbCommand"/> for the specified <see cref="Database"/>.
        /// </summary>
        /// <param name="db"><see cref="Database"/> to add parameters to.</param>
        public DbCommand ConstructSelectCommand( Database db, GetClientConsolidationReqDetailSearchIdentity domainObject )
        {
            // Parameter names here start lower case, unlike the single-id lookup, and the mapper
            // below must use the same spelling.
            DbCommand dbCommand = db.GetStoredProcCommand("GetClientConsolidationReqDetailSearch");            
			// Null nullable values are passed straight through, leaving it to the procedure to
			// treat a null filter as "no filter".
			db.AddInParameter(dbCommand, "clientConsolidationReqDetailID", System.Data.DbType.Int32, domainObject.ClientConsolidationReqDetailID);
			db.AddInParameter(dbCommand, "clientConsolidationReqID", System.Data.DbType.Int32, domainObject.ClientConsolidationReqID);
			db.AddInParameter(dbCommand, "workTypeID", System.Data.DbType.Int32, domainObject.WorkTypeID);
			// Paging values are sent unchecked; zero or negative pages reach the procedure as
			// given.
			db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			// SortBy goes in as a typed parameter, not concatenated into command text.
			db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
	        
            
            // The command is returned unexecuted; disposal belongs to the caller.
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        ///		Maps the stored procedure parameter name to the corresponding domain object property name.
        /// </summary>
        /// <param name="dbParameter">Database column name to translate into a corresponding domain object property name.</param>
        /// <returns>Case-sensitive domain object property name.</returns>
        /// <exception cref="ArgumentException">Thrown when <paramref name="dbParameter"/> is not supported.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each branch must mirror a parameter added above; a parameter named in a database
            // error but missing here turns a validation error into an ArgumentException.
            if (dbParameter == "clientConsolidationReqDetailID") return "ClientConsolidationReqDetailID";
            else if (dbParameter == "clientConsolidationReqID") return "ClientConsolidationReqID";
            else if (dbParameter == "workTypeID") return "WorkTypeID";
            else if (dbParameter == "currentPage") return "CurrentPage";
            else if (dbParameter == "pageSize") return "PageSize";
            else if (dbParameter == "sortBy") return "SortBy";
            else throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
