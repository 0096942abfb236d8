using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class that constructs the delete command for the SQCGroupDetail .
    /// </summary>
    internal sealed class SQCGroupDetailDeleteFactory: IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">Database.</param>
        /// <param name="SQCGroupDetailID">The SQCGroupDetailID.</param>
        /// <returns></returns>
        public DbCommand ConstructDeleteCommand(Database db, Int64 SQCGroupDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSQCGroupDetail");
            // The identifier is passed as Int64, matching the bigint ID read by the group detail
            // factories.
            db.AddInParameter(dbCommand,"SQCGroupDetailID",DbType.Int64, SQCGroupDetailID);

            return dbCommand;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Only the single delete parameter can be mapped, and the match is case-sensitive.
            if (dbParameter == "SQCGroupDetailID")
            {
                return "SQCGroupDetailID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
