/*
 * Prepares a call to the GetSampleWithNoFlagsAndExcludeStd stored procedure from an identity,
 * binding the job number and four text filters as input parameters. It also translates parameter
 * names back to the identity's property names. ConstructSelectCommand only builds the command;
 * running it and turning rows into Samples happen elsewhere. The mapper accepts a fixed set of
 * spellings and throws ArgumentException for any other.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleWithNoFlagsAndExcludeStdSelectionFactory : ISelectionFactory<GetSampleWithNoFlagsAndExcludeStdIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetSampleWithNoFlagsAndExcludeStdIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSampleWithNoFlagsAndExcludeStd");

            // Parameters follow the identity's property order. Each value, including a null JobID
            // or a null string, is passed as the identity holds it.
            db.AddInParameter(dbCommand, "JobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand, "DigestCode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(dbCommand, "PrepValue", DbType.String, domainObject.PrepValue);
            // These two parameter names start in lowercase, unlike the first three.
            db.AddInParameter(dbCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(dbCommand, "resultflags", DbType.String, domainObject.Resultflags);
            return dbCommand;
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
                case "PrepValue":
                case "prepValue":
                    return "PrepValue";
                // This case maps in the opposite direction from the others: the capitalised key
                // returns the lowercase name.
                case "elementSymbol":
                case "ElementSymbol":
                    return "elementSymbol";
                // Only the lowercase spelling is listed, so a lookup of "Resultflags" falls to the
                // default and throws.
                case "resultflags":
                    return "Resultflags";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
