using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetClientMappingByBelongsToAndByClientIDSelectionFactory
    /// <summary>
    /// Selection factory for the object.
    /// This class creates database command wrappers for retrieving objects.
    /// The input to each method is a fully filled out domain object.
    /// </summary>
    internal sealed class GetClientMappingByBelongsToAndByClientIDSelectionFactory : ISelectionFactory<GetClientMappingByBelongsToAndByClientIDIdentity>, IDbToBusinessEntityNameMapper
    {
        #region IRepositorySelectionFactory Members

        /// <summary>
        /// Get the procedure that will select the objects based on the identity passed.
        /// Attach all parameters to the
        /// command wrapper.
        /// </summary>
        /// <param name="db">An initialized
        /// database.</param>
        /// <param name="objClientMapping">A fully
        /// filled out ClientMapping identity.</param>
        public DbCommand ConstructSelectCommand(Database db, GetClientMappingByBelongsToAndByClientIDIdentity objClientMapping)
        {

            // The procedure name comes from the resources instead of a string literal.
            DbCommand dbCommand = db.GetStoredProcCommand(Resources.Resources.getClientMappingByBelongsToAndByClientID);

            db.AddInParameter(dbCommand, "BelongsTo", DbType.String, objClientMapping.BelongsTo);
            db.AddInParameter(dbCommand, "ClientID", DbType.Int32, objClientMapping.ClientID);

            return dbCommand;
        }

        /// <summary>
        /// A recordID case is included even though this command sends only BelongsTo and ClientID.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            switch (dbParameter)
            {
                case "BelongsTo":
                    return "belongsTo";
                case "ClientID":
                    return "clientID";
                case "recordID":
                    return "recordID";

                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }

        }
        #endregion
    }
    #endregion

}
