using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Select Command Factory class.
    /// </summary>
    internal sealed class GetAllFromJobSamplePreparationMineralsSelectionFactory : ISelectionFactory<int?>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionCommandFactory Members

        /// <summary>
        /// Construct a database command.
        /// </summary>
        /// <param name="db">Instance to be used to create the database command object.</param>
        /// <param name="locationID">Domain object id used in search.</param>
        /// <returns>A database command.</returns>
        /// <seealso cref="ISelectionFactory{List{BusinessEntity}}.ConstructSelectCommand"/>
        public DbCommand ConstructSelectCommand(Database db, int? locationID)
        {
            // The only parameter is a nullable location ID.
            DbCommand dbCommand = db.GetStoredProcCommand("GetAllFromJobSamplePreparationMinerals"); //SPNAME
            // A null locationID is handed to AddInParameter as a null int; what that selects is
            // decided by the procedure.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, locationID);
            return dbCommand;
        }

        /// <summary>
        /// Maps parameter names used in a database calls to properties of business entity class(es).
        /// </summary>
        /// <param name="dbParameter">DB parameter to map to business entity property</param>
        /// <returns>Business entity property that corresponds to the DB parameter.</returns>
        /// <seealso cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "locationID":
                    // The name is returned unchanged in camel case, not as a property name.
                    return "locationID";

                default:
                    // Unlike the other mappers, this throws with the parameter name as the message
                    // and no resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
