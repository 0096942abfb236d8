/*
 * Builds the GetWeighingDataByJobIDandXML stored-procedure command from a job ID and an
 * element-symbol XML string. It also maps the procedure's parameter names to entity property names
 * for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetWeighingDataByJobIDandXMLSelectionFactory : BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<GetWeighingDataByJobIDandXMLIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetWeighingDataByJobIDandXMLIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetWeighingDataByJobIDandXML");
            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            // The XML string is passed as given, null included; its content is not checked here.
            db.AddInParameter(cmd, "XML", System.Data.DbType.String, domainObject.ElementSymbolXML);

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

            // Any name other than jobID or XML becomes the exception's message.
            throw new ArgumentException(dbParameter);
        }
    }
}
