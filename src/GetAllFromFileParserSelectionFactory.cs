using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the factory for the GetAllFromFileParser stored procedure.
    /// </summary>
    internal sealed class GetAllFromFileParserSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Constructors

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public GetAllFromFileParserSelectionFactory() { }

        /// <summary>
        /// Construct a database command object whose parameters are appropriate for to the GetAllFromFileParser.
        /// </summary>
        /// <param name="db">Database reference to use as factory in constructing a command.</param>
        /// <param name="nullableIdentity">An instance of a nullable identity.</param>
        /// <returns>A database command object configured with the appropriate database parameters for a select.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity is ignored.
            return db.GetStoredProcCommand("GetAllFromFileParser");
        }

        /// <summary>
        /// Maps the database parameter name to the business entity property name.
        /// </summary>
        /// <param name="dbParameter">Database Parameter.</param>
        /// <returns>Business Entity Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This always throws, because the procedure has no parameters for a validation error
            // to name.
            throw new ArgumentException(dbParameter);
        }

        #endregion Public Constructors
    }
}
