/*
 * Builds the command for the DeleteSampleFood stored procedure from a single sample ID. It also
 * maps that parameter name back to its property name.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleFoodDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The ID goes in as an Int64 parameter named SampleID, with a capital S. That differs from
        /// the search command's sampleID.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, long SampleID)
        {
            var cmd = db.GetStoredProcCommand("DeleteSampleFood");
            db.AddInParameter(cmd, "SampleID", DbType.Int64, SampleID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive: SampleID maps to itself, while sampleID falls through
            // and throws an ArgumentException with the InvalidParameterName message.
            switch (dbParameter)
            {
                case "SampleID":
                    {
                        return "SampleID";
                    }
            }

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
