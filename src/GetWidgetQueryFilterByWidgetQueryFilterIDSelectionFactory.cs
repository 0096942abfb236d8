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
    internal sealed class GetWidgetQueryFilterByWidgetQueryFilterIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// "Initializes a new instance of the GetWidgetQueryFilterByWidgetQueryFilterIDSelectionFactory class"
        /// </summary>
        public GetWidgetQueryFilterByWidgetQueryFilterIDSelectionFactory()
        {
        }

        /// <summary>
        /// "Method to construct the DBCommand for retrieval 
        /// of data"
        /// </summary>
        ///<param name="db">"Dababase object used to create command object"</param>
        ///<param name="WidgetQueryFilterID">"Paramters for building dbcommand in a specific
        /// order."</param>
        ///<returns>"Returns the database command object"</returns>
        public DbCommand ConstructSelectCommand(Database db, int WidgetQueryFilterID)
        {
            // Builds the single-id lookup command; a caller with no match gets whatever the
            // repository layer returns for no row.
            DbCommand selectCommand = db.GetStoredProcCommand("GetWidgetQueryFilterByWidgetQueryFilterID");
            // The parameter name must match both the procedure's and the one accepted by the
            // mapper below.
            db.AddInParameter(selectCommand, "WidgetQueryFilterID", DbType.Int32, WidgetQueryFilterID);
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
            // The comparison is exact and case-sensitive, so any other spelling throws.
            if (dbParameter == "WidgetQueryFilterID")
            {
                return "WidgetQueryFilterID";
            }
            else
            {
                // Thrown for any name but the one parameter this command sends.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
