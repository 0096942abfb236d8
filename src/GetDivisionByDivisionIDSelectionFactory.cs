/*
 * Builds the command that fetches one division by its Int16 identifier.
 * DivisionRepository.GetDivisionByDivisionID hands this factory to FindOne, which reads the row
 * with GetDivisionByDivisionIDFactory; on a SqlException the same instance serves
 * HandleSqlException as name mapper.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDivisionByDivisionIDSelectionFactory : ISelectionFactory<Int16>, IDbToBusinessEntityNameMapper
    {
        public GetDivisionByDivisionIDSelectionFactory()
        {
        }

        /// <summary>
        /// The parameter is named DivisionID with a capital D, unlike the camel-case divisionID of
        /// the insert, update and search factories, and the mapper below matches that spelling.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, Int16 DivisionID)
        {
            // Get the stored procedure command
            DbCommand dbCommand = db.GetStoredProcCommand("GetDivisionByDivisionID");

            // DivisionID
            db.AddInParameter(
                dbCommand,
                "DivisionID",
                DbType.Int16,
                DivisionID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, so "divisionID" falls through and throws.
            if (dbParameter == "DivisionID") 
                return "DivisionID";

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                                                      dbParameter);
        }
    }
}
