/*
 * Builds the GetSamplesByManyJobIDs stored-procedure command, passing the caller's string of job
 * IDs unchanged as the single string parameter jobIds. This code neither parses nor validates that
 * list; the procedure receives it as one value.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSamplesByManyJobIDsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        public GetSamplesByManyJobIDsSelectionFactory()
        {
        }
        public DbCommand ConstructSelectCommand(Database db, String jsonJobIDs)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSamplesByManyJobIDs");

            db.AddInParameter(dbCommand, "jobIds", DbType.String, jsonJobIDs);
            
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only the exact spelling jobIds resolves, and it maps to itself; "JobIds" or
                // "jobIDs" throws.
                case "jobIds":
                    return "jobIds";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
