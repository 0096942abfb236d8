using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create the command to retrieve a collection of GetBatchObjectsByBatchObjectsID 
    /// for a given batchObjectsID
    /// </summary>
    internal sealed class GetBatchObjectsByBatchObjectsIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the selection command for the stored procedure named GetBatchObjectsByBatchObjectsID
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="batchObjectsID">batchObjectsID</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, int batchObjectsID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetBatchObjectsByBatchObjectsID");
            // The value is sent as Int32, so ids above Int32.MaxValue cannot be passed.
            db.AddInParameter(cmd, "batchObjectsID", DbType.Int32, batchObjectsID);
            return cmd;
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
            String propertyName = String.Empty;

            if (dbParameter == "batchObjectsID")
            {
                propertyName = "BatchObjectsID";
            }
            else
            {
                // Unknown names raise an ArgumentException whose message comes from
                // GenericResources and whose ParamName is the rejected name.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
						 GenericResources.InvalidParameterName),
					dbParameter);
            }

            return propertyName;
        }

    }

}
