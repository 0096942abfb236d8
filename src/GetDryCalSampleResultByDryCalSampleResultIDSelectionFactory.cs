/*
 * Builds the stored-procedure command that looks up one record by its 64-bit id and maps that
 * command's single parameter name back to the entity property.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDryCalSampleResultByDryCalSampleResultIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public GetDryCalSampleResultByDryCalSampleResultIDSelectionFactory() { }
        public DbCommand ConstructSelectCommand(Database db, long DryCalSampleResultID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetDryCalSampleResultByDryCalSampleResultID");

            // The id is bound as DbType.Int64 under the name "DryCalSampleResultID", which is the
            // only key the mapper below accepts.
            db.AddInParameter(dbCommand, "DryCalSampleResultID", DbType.Int64, DryCalSampleResultID);

            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "DryCalSampleResultID": return "DryCalSampleResultID";
                // Any name other than the single bound parameter is rejected with
                // ArgumentException.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
