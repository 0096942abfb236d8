/*
 * Builds the command for the GetPhoneEmailSearch stored procedure from a
 * GetPhoneEmailSearchIdentity. It adds ten filter and paging parameters: active, ID, type, name,
 * extension, client contact, address, sort column, page number and page size. The same names are
 * also mapped back to entity property names for error reporting. ConstructSelectCommand and the
 * mapper must list the same parameter names, and the procedure must accept those exact names. The
 * identity carries the values and this class only copies them into the command.
 */
#region Auto-generated class
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for PhoneEmails.
    /// </summary>
    internal sealed class GetPhoneEmailSearchSelectionFactory : ISelectionFactory<GetPhoneEmailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructions
        /// <summary>
        /// The class has no fields, so one instance can build any number of commands.
        /// </summary>
        public GetPhoneEmailSearchSelectionFactory() { }
        #endregion

        #region Methods		
		#region ISelectionFactory Methods
        /// <summary>
        /// Constructs a SELECT command for a specific implementation of GetPhoneEmailSearchIdentity.
        /// </summary>
        /// <param name="db">Supplies the database instance of the type <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/>.</param>
        /// <param name="getPhoneEmailSearchIdentity">An instance of GetPhoneEmailSearchIdentity.</param>
        /// <returns>An instance of type <see cref="System.Data.Common.DbCommand"/>.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetPhoneEmailSearchIdentity getPhoneEmailSearchIdentity)
        {
            // The procedure name must match the database exactly; the command is returned
            // unexecuted, and executing it is up to the caller.
            DbCommand dbCommand = db.GetStoredProcCommand("GetPhoneEmailSearch");
            // Each identity property is passed through as is, including null, with no null branch
            // as in the insert factory; a null filter is left for the procedure to interpret.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, getPhoneEmailSearchIdentity.Active);
            db.AddInParameter(dbCommand, "phoneEmailID", DbType.Int32, getPhoneEmailSearchIdentity.PhoneEmailID);
            db.AddInParameter(dbCommand, "phoneEmailTypeID", DbType.Int32, getPhoneEmailSearchIdentity.PhoneEmailTypeID);
            db.AddInParameter(dbCommand, "phoneEmailName", DbType.String, getPhoneEmailSearchIdentity.PhoneEmailName);
            db.AddInParameter(dbCommand, "extension", DbType.String, getPhoneEmailSearchIdentity.Extension);
            db.AddInParameter(dbCommand, "clientContactID", DbType.Int32, getPhoneEmailSearchIdentity.ClientContactID);
            db.AddInParameter(dbCommand, "addressID", DbType.Int32, getPhoneEmailSearchIdentity.AddressID);
            // sortBy is sent as a string value, not spliced into SQL text here, so how it chooses
            // an ordering depends on the procedure.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, getPhoneEmailSearchIdentity.SortBy);
            // currentPage and pageSize are passed without any range check; for example, page 0 or
            // a negative size reaches the procedure unchanged.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, getPhoneEmailSearchIdentity.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, getPhoneEmailSearchIdentity.PageSize);
            return dbCommand;
        }
		#endregion 

		#region IDbToBusinessEntityNameMapper Method
        /// <summary>
        /// Maps a given database item to its corresponding business entity property name.
        /// </summary>
        /// <param name="dbParameter">The given database item name.</param>
        /// <returns>The corresponding business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive: "phoneEmailID" maps to "PhoneEmailID", but
            // "PhoneEmailID" itself falls through to the exception.
            switch (dbParameter)
            {
				case "active" : 
					return "Active";
				case "phoneEmailID" : 
					return "PhoneEmailID";
				case "phoneEmailTypeID" : 
					return "PhoneEmailTypeID";
				case "phoneEmailName" : 
					return "PhoneEmailName";
				case "extension" : 
					return "Extension";
				case "clientContactID" : 
					return "ClientContactID";
				case "addressID" : 
					return "AddressID";
				case "sortBy" : 
					return "SortBy";
				case "currentPage" : 
					return "CurrentPage";
				case "pageSize" : 
					return "PageSize";
            }

            // Any name not listed above throws ArgumentException, with a message from
            // GenericResources and the offending name as the parameter name.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
		#endregion
    } 
}  
