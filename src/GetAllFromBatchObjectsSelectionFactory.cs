using System;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create the command to retrieve a collection of GetAllFromBatchObjects 
    /// for a given nullableIdentity
    /// </summary>
    internal sealed class GetAllFromBatchObjectsSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the selection command for the stored procedure named GetAllFromBatchObjects
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="nullableIdentity">NullableIdentity</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters; the nullableIdentity argument is ignored, so any
            // value, including null, returns the same list.
            return db.GetStoredProcCommand("GetAllFromBatchObjects");
        }


        /// <summary>
        /// Maps DB Parameter names to header properties in the BEO classes.
        /// For example, if you use the procedure param '@batchID', you should return 'BatchId' here
        /// if you wish to take advantage of the default behaviour of the 
        /// DatabaseConstructSelectionCommandStrategy, which will map '@batchId' to BatchId in an 
        /// instance of the target BEO class
        /// </summary>
        /// <param name="dbParameter">The name of the Db Parameter</param>
        /// <returns>The name of the BEO property the parameter relates to</returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // There are no parameters to map, so every name is rejected with the resource message
            // and the offending name as the parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
						 GenericResources.InvalidParameterName),
					dbParameter);
        }

    }

}
