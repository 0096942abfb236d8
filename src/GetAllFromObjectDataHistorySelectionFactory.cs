using System;
using System.Linq;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {     
    /// <summary>
    /// SelectionFactory for getting a GetAllFromObjectDataHistory from the database and constructing a GetAllFromObjectDataHistory.
    /// </summary>
    internal sealed class GetAllFromObjectDataHistorySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region Constructor(s)


        #endregion Constructor(s)

        #region ISelectionFactory Members

        /// <summary>
        /// Constructs Stored Proc command for Object Data History.
        /// </summary>
        /// <param name="db">The Enterprise Library database object used to construct the command.</param>
        /// <param name="nullableIdentity">Empty identity object</param>
        /// <returns>A configured command ready to execute the Object Data History Stored Procedure.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The command has no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromObjectDataHistory");
        }

        /// <summary>
        /// Maps database parameter name to business entity name.
        /// </summary>
        /// <param name="dbParameter">Parameter name as defined in the Stored Procedure</param>
        /// <returns>Business Entity Name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
         
            // Always throws, since this command has no parameters to map back.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
         
            
            
        }


        #endregion
    
   
     }
}
