using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class that constructs the select command for the domain object SQCGroupDetail.
    /// </summary>
    internal sealed class GetSQCGroupDetailBySQCGroupDetailIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs the GetSQCGroupDetailBySQCGroupDetailID select command.
        /// </summary>
        /// <param name="db">Database.</param>
        /// <param name="SQCGroupDetailID"> SQCGroupDetailID.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, Int64 SQCGroupDetailID)
        {
            // The identifier is passed as Int64, so IDs beyond the Int32 range are supported.
            DbCommand cmd = db.GetStoredProcCommand("GetSQCGroupDetailBySQCGroupDetailID");
            db.AddInParameter(cmd,"SQCGroupDetailID",DbType.Int64, SQCGroupDetailID);
            return cmd;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Only the single parameter of this command can be mapped; the match is
            // case-sensitive.
            if (dbParameter == "SQCGroupDetailID")
            {
                return "SQCGroupDetailID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
