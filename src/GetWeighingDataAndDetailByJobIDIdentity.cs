/*
 * Wraps a job ID in an identity object and turns it into a call to the stored procedure
 * GetWeighingDataByJobIDandXML, with the procedure's XML parameter sent as null. The selection
 * factory also maps the two procedure parameter names back to entity property names for error
 * reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class GetWeighingDataAndDetailByJobIDIdentity
    {
        public GetWeighingDataAndDetailByJobIDIdentity(long jobID)
        {
            JobID = jobID;
        }

        public long JobID { get; set; }
    }

    internal sealed class GetWeighingDataAndDetailByJobIDSelectionFactory : BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<GetWeighingDataAndDetailByJobIDIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetWeighingDataAndDetailByJobIDIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetWeighingDataByJobIDandXML");
            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            // XML is null on this path, so only the job ID selects rows; the XML-based selection
            // factory fills the same parameter from its identity.
            db.AddInParameter(cmd, "XML", System.Data.DbType.String, null);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobID": 
                {
                    return "JobID";
                }

                case "XML": 
                {
                    return "XML";
                }
            }

            // Here the unknown name itself becomes the exception message.
            throw new ArgumentException(dbParameter);
        }
    }
}
