using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a select command that returns all tests.
    /// </summary>
    internal sealed class GetAllFromTestSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {


        /// <summary>
        /// Files a select command that returns all tests.
        /// </summary>
        /// <param name="db">An instance of the <see cref="T:Microsoft.Practices.EnterpriseLibrary.Data.Database"/> class to use to fill the command.</param>
        /// <param name="nullableIdentity">An instance of the <see cref="T:BraveNor.LIMS.DAL.BusinessEntities.NullableIdentity"/> class; not used by the command.</param>
        /// <returns>An instance of the <see cref="T:System.Data.Common.DbCommand"/> class that represents the select command.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The command carries no parameters, so the procedure must take none. Its result size
            // depends only on the table's contents.
            DbCommand result = db.GetStoredProcCommand("GetAllFromTest");
            // The nullableIdentity argument is ignored, so any value, including null, yields the
            // same command.
            return result;
        }

        /// <summary>
        /// Maps a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The name of the database parameter to be mapped.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command has no parameters to map, so every name, valid or not, throws
            // ArgumentException naming the rejected parameter.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
