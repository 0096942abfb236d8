using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// "This class contains methods to retrieve 
    /// WidgetQueryFilter objects from database"
    /// </summary>
    internal sealed class GetAllFromWidgetQueryFilterSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// "Initializes a new instance of the GetAllFromWidgetQueryFilterSelectionFactory class"
        /// </summary>
        public GetAllFromWidgetQueryFilterSelectionFactory()
        {
        }

        /// <summary>
        /// "Method to construct the DBCommand for retrieval 
        /// of data"
        /// </summary>
        ///<param name="db">"Database object used to create command object"</param>
        ///<param name="nullableIdentity"> null instance as the operation has no parameters</param>
        ///<returns>"Returns the database command object"</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity argument is never read.
            return db.GetStoredProcCommand("GetAllFromWidgetQueryFilter");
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
            // The command has no parameters, so every name is unknown and this always throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
