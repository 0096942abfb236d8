using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a select command using <paramref name="testIDs"/>.
    /// </summary>
    internal sealed class GetManyTestsByTestIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {


        /// <summary>
        /// Files a select command using <paramref name="testIDs"/>.
        /// </summary>
        /// <param name="db">An instance of the <see cref="T:Microsoft.Practices.EnterpriseLibrary.Data.Database"/> class to use to fill the command.</param>
        /// <param name="testIDs">An instance of the <see cref="T:System.String"/> class to use as the parameter value.</param>
        /// <returns>An instance of the <see cref="T:System.Data.Common.DbCommand"/> class that represents the select command.</returns>
        public DbCommand ConstructSelectCommand(Database db, string testIDs)
        {
            // The procedure name must match the database exactly. The command is returned
            // unexecuted, and the caller owns running and disposing it.
            DbCommand result = db.GetStoredProcCommand("GetManyTestsByTestIDs");
            // The whole ID list travels as one string parameter, so its format is whatever the
            // procedure parses. A null testIDs is passed on as the parameter value unchanged. The
            // "@testIDs" name is kept as written because it must match what the procedure and
            // provider expect.
            db.AddInParameter(result, "@testIDs", System.Data.DbType.String, testIDs);
            // No parameter beyond the ID list is added, so the procedure must need only this one
            // input.
            return result;
        }

        /// <summary>
        /// Maps a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The name of the database parameter to be mapped.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is case-sensitive. "testIDs" maps to "TestIDs", while any other spelling,
            // including "@testIDs", falls through to the exception.
            if (true) {
            switch (dbParameter) {
                case "testIDs":
                    return "TestIDs";
                default:
                    break;
            }
            }
            // Any name not matched above throws ArgumentException, with the unknown name passed as
            // the parameter name so the error shows which one failed.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
