/*
 * Builds the command for the GetResultsByManyJobIDs stored procedure, passing its string argument
 * unchanged as the single input parameter jobIds. No splitting or checking happens here.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class GetResultsByManyJobIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string sampleIDs)
        {
            var dbCommand = db.GetStoredProcCommand("GetResultsByManyJobIDs");
            db.AddInParameter(dbCommand, "jobIds", DbType.String, sampleIDs);


            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobIds":
                    return "JobIds";
                
                default:
                    // Any name except jobIds throws, with that name as the message.
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
}
