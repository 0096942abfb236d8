using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for retrieving SpecLimitType business entities from the database using a stored procedure.
    /// </summary>
    internal sealed class
        GetAllFromSpecLimitTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetAllFromSpecLimitTypeSelectionFactory"/> class.
        /// </summary>
        public GetAllFromSpecLimitTypeSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs a DbCommand object containing the stored procedure and parameters to use to retrieve business entities.
        /// </summary>
        /// <param name="db">The Database object.</param>
        /// <param name="nullableIdentity">The object containing identifying information.</param>
        /// <returns>A DbCommand instance.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // This procedure takes no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromSpecLimitType");
        }

        /// <summary>
        /// Maps the name of the database parameter.
        /// </summary>
        /// <param name="dbParameter">The name of the tbe database parameter.</param>
        /// <returns>The business entity property name linked to the DB parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter name is valid, so every mapping request throws.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }


    } //End of Selection Factory
} //end of namespace
