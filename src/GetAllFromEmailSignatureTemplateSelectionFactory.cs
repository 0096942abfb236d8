/*
 * Creates the parameterless stored-procedure command the repository uses to fetch every email
 * signature template; the NullableIdentity argument is never read.
 */
using System;
using System.Linq;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command object for fetching data from the database.
    /// </summary>
    internal sealed class GetAllFromEmailSignatureTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromEmailSignatureTemplate");
        }


        /// <summary>
        /// With no parameters to map, every name reaches the default branch. A validation error
        /// from this query therefore surfaces from the repository as this ArgumentException rather
        /// than as a RepositoryValidationException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                    // No input parameters for this stored procedure
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
