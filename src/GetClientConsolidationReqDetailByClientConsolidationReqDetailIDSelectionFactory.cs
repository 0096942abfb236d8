using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///		<para>Represents a factory type for handling selection by DbCommand for entity GetClientConsolidationReqDetailByClientConsolidationReqDetailID.</para>
    /// </summary>
    internal sealed class GetClientConsolidationReqDetailByClientConsolidationReqDetailIDSelectionFactory : ISelectionFactory<System.Int32>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		///		Initializes a new instance of the <see cref="BraveNor.LIMS.DAL.DataAccess.GetClientConsolidationReqDetailByClientConsolidationReqDetailIDSelectionFactory"/> class.
		/// </summary>
        public GetClientConsolidationReqDetailByClientConsolidationReqDetailIDSelectionFactory()
        {
        }

        /// <summary>
        ///		Constructs a <see cref="DbCommand"/> for the specified <see cref="Database"/>.
        /// </summary>
        /// <param name="db"><see cref="Database"/> to add parameters to.</param>
        /// <param name="ClientConsolidationReqDetailID">ClientConsolidationReqDetailID</param>
        public DbCommand ConstructSelectCommand( Database db, System.Int32 ClientConsolidationReqDetailID )
        {
            // The stored procedure name must match the database object exactly; renaming either
            // side breaks this lookup at execution time.
            DbCommand dbCommand = db.GetStoredProcCommand("GetClientConsolidationReqDetailByClientConsolidationReqDetailID");
			// The parameter name must match the procedure's parameter and also the key handled by
			// MapDbParameterToBusinessEntityProperty, so validation errors naming it can be mapped
			// back to a property.
			db.AddInParameter(dbCommand, "ClientConsolidationReqDetailID", System.Data.DbType.Int32, ClientConsolidationReqDetailID);
            
            
            // The caller executes and disposes the command; this factory only builds it.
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
            // Comparison is ordinal and case-sensitive, so "clientConsolidationReqDetailID" falls
            // through to the ArgumentException.
            if (dbParameter == "ClientConsolidationReqDetailID") return "ClientConsolidationReqDetailID";
            else throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
