/*
 * Builds the GetSampleWithNoFlags stored-procedure call from a
 * GetSampleByJobIDWithNoFlagsIdentity, adding its four values as input parameters in a fixed
 * order. It also maps parameter names back to the identity's property names. The mapper accepts
 * both capitalised and lower-camel spellings for three names, but only the lowercase "resultflags"
 * for the fourth; any other name throws ArgumentException.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleByJobIDWithNoFlagsSelectionFactory : ISelectionFactory<GetSampleByJobIDWithNoFlagsIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetSampleByJobIDWithNoFlagsIdentity domainObject)
        {
            var command = db.GetStoredProcCommand("GetSampleWithNoFlags");
            db.AddInParameter(command, "JobID", System.Data.DbType.Int64, domainObject.JobID);
            db.AddInParameter(command, "DigestCode", System.Data.DbType.String, domainObject.DigestCode);
            db.AddInParameter(command, "ElementSymbol", System.Data.DbType.String, domainObject.ElementSymbol);
            // The parameter is named in lowercase, which is the only spelling the mapper below
            // accepts for Resultflags.
            db.AddInParameter(command, "resultflags", System.Data.DbType.String, domainObject.Resultflags);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "JobID":
                case "jobID":
                    return "JobID";
                case "DigestCode":
                case "digestCode":
                    return "DigestCode";
                case "ElementSymbol":
                case "elementSymbol":
                    return "ElementSymbol";
                case "resultflags":
                    return "Resultflags";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
