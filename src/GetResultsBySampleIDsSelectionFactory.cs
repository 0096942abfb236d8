/*
 * Builds the command for the GetResultsBySampleIDs stored procedure, passing its string argument
 * unchanged as the single input parameter sampleIds. The mapper names the entity property that
 * parameter stands for.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class GetResultsBySampleIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string sampleIDs)
        {
            var dbCommand = db.GetStoredProcCommand("GetResultsBySampleIDs");
            // All the IDs travel as one String value. Nothing here splits, counts or checks them.
            db.AddInParameter(dbCommand, "sampleIds", DbType.String, sampleIDs);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The case label is the command parameter's own spelling, sampleIds; the switch
                // compares case-sensitively.
                case "sampleIds":
                    return "SampleIDs";
                
                default:
                    // Any other name throws, with that name as the exception message.
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
}
