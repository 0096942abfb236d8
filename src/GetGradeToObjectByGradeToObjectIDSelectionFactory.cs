/*
 * Builds the GetGradeToObjectByGradeToObjectID stored procedure call for one 64-bit ID and maps
 * the name of its single parameter.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetGradeToObjectByGradeToObjectIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructSelectCommand(Database db, Int64 GradeToObjectID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetGradeToObjectByGradeToObjectID");
            // The ID is bound as Int64, which matches the long identity type and the GetInt64 read
            // of GradeToObjectID in the domain object factories.
            db.AddInParameter(dbCommand, "GradeToObjectID", DbType.Int64, GradeToObjectID);
            return dbCommand;
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "GradeToObjectID":
                    return "GradeToObjectID";
                // Only GradeToObjectID maps, to itself; any other name throws.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
