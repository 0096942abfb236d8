using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DA = BraveNor.LIMS.DAL.DataAccess.Generic;
using Fact = BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory based on BusinessEntityProperty and parameter names
    /// </summary>
    internal sealed class GetManySchemeElementsBySchemeElementIDsSelectionFactory : Fact.ISelectionFactory<string>, Fact.IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// GetManySchemeElementsBySchemeElementIDsSelectionFactory Constructor 
        /// </summary>
        public GetManySchemeElementsBySchemeElementIDsSelectionFactory() : base()
        {
        }

        /// <summary>
        /// Constructs the select command
        /// </summary>
        /// <param name="db"></param>
        /// <param name="schemeIds"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, string schemeIds)
        {
            // Here the procedure name is singular ("SchemeElement") while the class name is
            // plural; the string must match the procedure as it is named in the database.
            DbCommand sqlCommand = db.GetStoredProcCommand("GetManySchemeElementBySchemeElementIDs");

            // The IDs are passed together as one string, so the procedure itself takes care of
            // splitting them; a null or empty string is sent as it is.
            db.AddInParameter(sqlCommand, "schemeElementIDs", DbType.String, schemeIds);

            return sqlCommand;
        }

        /// <summary>
        /// Maps db parameters to business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "schemeElementIDs":
                    return "schemeElementIDs";

                default:
                    // The first argument is the resource message and the second sets
                    // ArgumentException.ParamName to the name that was rejected.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DA.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
