/*
 * Creates the call to the GetSampleWithNoFlagsForPrinting stored procedure from a printing
 * identity. It binds the job number as a 64-bit integer and the digest code as a string, and maps
 * those two parameter names to the identity's properties.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleWithNoFlagsForPrintingSelectionFactory : ISelectionFactory<GetSampleWithNoFlagsForPrintingIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetSampleWithNoFlagsForPrintingSelectionFactory()
        {
        }
        public DbCommand ConstructSelectCommand(Database db, GetSampleWithNoFlagsForPrintingIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSampleWithNoFlagsForPrinting");

            // The nullable JobID is passed through unchecked, so a command can be built for an
            // identity that has no job number.
            db.AddInParameter(dbCommand, "JobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand, "DigestCode", DbType.String, domainObject.DigestCode);

            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The lookup keys are lowercase, while the names on the command are capitalised.
                // Both the lowercase forms and the command names resolve; any other name throws.
                case "jobID":
                case "JobID":
                    return "JobID";
                case "digestCode":
                case "DigestCode":
                    return "DigestCode";

                default:
                    // Any spelling other than the four cases above, including all-lowercase
                    // "jobid", raises an ArgumentException carrying the rejected name.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
