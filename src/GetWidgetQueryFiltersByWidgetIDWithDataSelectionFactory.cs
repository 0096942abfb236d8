using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// "This class contains methods to retrieve 
    /// WidgetQueryFilter objects from database"
    /// </summary>
    internal sealed class GetWidgetQueryFiltersByWidgetIDWithDataSelectionFactory : ISelectionFactory<GetWidgetQueryFiltersByWidgetIDWithDataIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// "Initializes a new instance of the GetWidgetQueryFiltersByWidgetIDWithDataSelectionFactory class"
        /// </summary>
        public GetWidgetQueryFiltersByWidgetIDWithDataSelectionFactory()
        {
        }

        /// <summary>
        /// "Method to construct the DBCommand for retrieval 
        /// of data"
        /// </summary>
        ///<param name="db">"Dababase object used to create command object"</param>
        /// <param name="domainObject">GetWidgetQueryFiltersByWidgetIDWithDataIdentity</param>
        ///<returns>"Returns the database command object"</returns>
        public DbCommand ConstructSelectCommand(Database db, GetWidgetQueryFiltersByWidgetIDWithDataIdentity domainObject)
        {
            // All three parameters are always sent, even when a string is null.
            DbCommand selectCommand = db.GetStoredProcCommand("GetWidgetQueryFiltersByWidgetIDWithData");
            // These names must match both the procedure's parameters and the cases in the mapper
            // below.
            db.AddInParameter(selectCommand, "widgetID", DbType.Int32, domainObject.WidgetID);
			// Null strings are sent without conversion to DBNull; how they arrive at the server
			// depends on the data access library.
			db.AddInParameter(selectCommand, "userName", DbType.String, domainObject.UserName);
			db.AddInParameter(selectCommand, "businessUnitCode", DbType.String, domainObject.BusinessUnitCode);
            return selectCommand;
        }

        /// <summary>
        /// This method maps the DATABASE parameter with its corresponding 
        /// property
        /// in Business Entity object.
        /// </summary>
        /// <param name="dbParameter">Parameter name to map.</param>
        /// <returns>Corresponding property name for the parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive; only the three names sent above are known.
            switch (dbParameter)
            {
				case "widgetID":
                    return "WidgetID";
				case "userName":
                    return "UserName";
				case "businessUnitCode":
                    return "BusinessUnitCode";
            }
            // Any other name is rejected.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
