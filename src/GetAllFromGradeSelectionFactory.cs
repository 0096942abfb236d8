using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SelectionFactory for Grade
    /// </summary>
    internal sealed class GetAllFromGradeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public methods

        /// <summary>
        /// Constructs a select DbCommand for the given identity.
        /// </summary>
        /// <param name="db">The Database to use to create the DbCommand.</param>
        /// <param name="nullableIdentity">The identity defining the command to create.</param>
        /// <returns>A DbCommand for selecting stored Grade data.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // GetAllFromGrade takes no parameters, so the identity argument is ignored.
            var storedProcedure = "GetAllFromGrade";
            return db.GetStoredProcCommand(storedProcedure);
        }

        /// <summary>
        /// Maps a database parameter to a Grade entity property.
        /// </summary>
        /// <param name="dbParameter">The table field.</param>
        /// <returns>The Grade business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name throws because the command has no parameters. A state-1 validation error
            // from this procedure would end in ArgumentException.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
