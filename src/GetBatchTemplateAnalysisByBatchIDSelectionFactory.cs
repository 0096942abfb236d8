using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a select command.
    /// </summary>
    internal sealed class GetBatchTemplateAnalysisByBatchIDSelectionFactory : ISelectionFactory<Int64>
    {
        #region ISelectionFactory<Int64> Members

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">Database used to validate Ids (Procs) and retrieve return value(s).</param>
        /// <param name="batchID">Unique Identifier.</param>
        /// <returns>Ready to execute DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, Int64 batchID)
        {
            // Returns every entry that belongs to the given batch; the selection key is the batch
            // id, not the entry id.
            DbCommand command = db.GetStoredProcCommand("GetBatchTemplateAnalysisByBatchID");
			// The name "batchID" must stay in step with the mapper below, which accepts only this
			// name.
			db.AddInParameter(command,"batchID", DbType.Int64, batchID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Map a DB Parameter to a Business Entity.
        /// </summary>
        /// <param name="dbParameter">DB Parameter.</param>
        /// <returns>String of the same name as the input parameter on the Business Entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Any other name reported by the procedure causes an ArgumentException, which replaces
            // the validation error.
            switch (dbParameter)
            {
                case "batchID":
                    return "BatchID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
