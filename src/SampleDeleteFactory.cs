/*
 * Builds the DeleteSample stored-procedure command for one sample, identified by its 64-bit
 * sampleID, and maps that single parameter name back to itself.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, Int64 sampleID)
        {
            DbCommand cmd = db.GetStoredProcCommand(@"DeleteSample");
            db.AddInParameter(cmd, @"sampleID", DbType.Int64, sampleID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact spelling "sampleID" is recognised; any other name throws
            // ArgumentException with that name as its message.
            if (dbParameter == @"sampleID")
                return @"sampleID";

            throw new ArgumentException(dbParameter);
        }
    }
}
