using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///		<para>Represents a factory type for handling selection by DbCommand for entity GetAllFromClientConsolidationReq.</para>
    /// </summary>
    internal sealed class GetAllFromClientConsolidationReqSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		///		Initializes a new instance of the <see cref="BraveNor.LIMS.DAL.DataAccess.GetAllFromClientConsolidationReqSelectionFactory"/> class.
		/// </summary>
        public GetAllFromClientConsolidationReqSelectionFactory()
        {
        }

        /// <summary>
        ///		Constructs a <see cref="DbCommand"/> for the specified <see cref="Database"/>.
        /// </summary>
        /// <param name="db"><see cref="Database"/> to add parameters to.</param>
        public DbCommand ConstructSelectCommand( Database db, NullableIdentity nullableIdentity )
        {
            // No parameters are added because the procedure returns every row unfiltered.
            DbCommand dbCommand = db.GetStoredProcCommand("GetAllFromClientConsolidationReq");
            
            
            // The unused identity argument exists only to fit the generic selection interface.
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        ///		Maps the stored procedure parameter name to the corresponding domain object property name.
        /// </summary>
        /// <param name="dbParameter">Database column name to translate into a corresponding domain object property name.</param>
        /// <returns>Case-sensitive domain object property name.</returns>
        /// <exception cref="ArgumentException">Thrown when <paramref name="dbParameter"/> is not supported.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters, any name from a database validation error is unknown, so this
            // always throws.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
