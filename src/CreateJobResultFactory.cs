/*
 * Builds a call to the InsertJobResults stored procedure from a pair of 64-bit IDs and maps its
 * two parameter names back to entity property names.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class CreateJobResultFactory : IDbToBusinessEntityNameMapper, ISelectionFactory<Tuple<long,long>>
	{
        #region Public Methods

		public CreateJobResultFactory()
        {
             
        }

		/// <summary>
		/// Item1 is sent as jobID and Item2 as auditDetailID. Both are Int64, so swapping the
		/// pair's order would still compile but would send each value to the wrong parameter.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, Tuple<long,long> dbParam)
        {
			DbCommand dbCommand = db.GetStoredProcCommand("InsertJobResults");

			db.AddInParameter(dbCommand, "jobID", DbType.Int64, dbParam.Item1 );
			db.AddInParameter(dbCommand, "auditDetailID", DbType.Int64, dbParam.Item2 );

			return (dbCommand);
            
		}

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";

                case "auditDetailID":
                    return "AuditDetailID";

                default:
                    // Any name other than the two parameters added above throws, and the unknown
                    // name becomes the exception message.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
	}
}
