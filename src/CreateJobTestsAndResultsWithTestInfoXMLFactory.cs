namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// DB
    /// </summary>
    internal class CreateJobTestsAndResultsWithTestInfoXMLFactory : IDbToBusinessEntityNameMapper, ISelectionFactory<System.Tuple<long, string, long>>
    {
        /// <summary>
        /// Constructs an Entlib 4.1 DbCommand object with parameters set from the given object
        /// </summary>
        /// <param name="db"> Entlib 4.1 Database object with which a DB command is constructed. </param>
        /// <param name="dbParam">job ID, test info XML and audit detail ID</param>
        /// <returns>A DbCommand object prepared for execution.</returns>
        public DbCommand ConstructSelectCommand(Database db, System.Tuple<long, string, long> dbParam)
        {
            // Despite being a selection factory, the procedure inserts tests and results for the
            // job. Running it twice with the same XML may insert the rows again.
            DbCommand command = db.GetStoredProcCommand("InsertTestAndResultsFromRennetraData");
            db.AddInParameter(command, "jobID", DbType.Int64, dbParam.Item1);
            db.AddInParameter(command, "testInfoXML", DbType.String, dbParam.Item2);
            // Item3 must be a real value, since a long cannot carry null here.
            db.AddInParameter(command, "auditDetailID", DbType.Int64, dbParam.Item3);

            return command;
        }

        /// <summary>
        /// gets business entity name for database parameter name
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                case "testInfoXML":
                    return "TestInfoXML";
                case "auditDetailID":
                    return "AuditDetailID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
}
