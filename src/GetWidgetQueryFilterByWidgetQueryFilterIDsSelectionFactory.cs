using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// "This class contains methods to retrieve 
    /// WidgetQueryFilter objects from database"
    /// </summary>
    internal sealed class GetWidgetQueryFilterByWidgetQueryFilterIDsSelectionFactory : ISelectionFactory<List<int>>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// "Initializes a new instance of the GetWidgetQueryFilterByWidgetQueryFilterIDsSelectionFactory class"
        /// </summary>
        public GetWidgetQueryFilterByWidgetQueryFilterIDsSelectionFactory()
        {
        }

        /// <summary>
        /// "Method to construct the DBCommand for retrieval 
        /// of data"
        /// </summary>
        ///<param name="db">"Dababase object used to create command object"</param>
        ///<param name="WidgetQueryFilterIDs">"Paramters for building dbcommand in a specific
        /// order."</param>
        ///<returns>"Returns the database command object"</returns>
        public DbCommand ConstructSelectCommand(Database db, List<int> WidgetQueryFilterIDs)
        {
            // The ids go to the procedure as one comma-separated string, which it must split
            // itself.
            DbCommand selectCommand = db.GetStoredProcCommand("GetWidgetQueryFilterByWidgetQueryFilterIDs");
            // For ids 3, 17 and 42 the value is "3,17,42"; an empty list sends an empty string,
            // and a null list throws ArgumentNullException from Select.
            db.AddInParameter(selectCommand, "WidgetQueryFilterIDs", DbType.String, string.Join(",", WidgetQueryFilterIDs.Select(x => x.ToString())));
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
            // The exact, case-sensitive parameter name sent above.
            if (dbParameter == "WidgetQueryFilterIDs")
            {
                return "WidgetQueryFilterIDs";
            }
            else
            {
                // Any other name is rejected.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
