using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
    ///		<para>Represents a factory type for handling insertions and updates to and of the <see cref="BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq"/> domain object entity.</para>
    /// </summary>
    internal class ClientConsolidationReqUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq>
    {
		/// <summary>
		///		Initializes a new instance of the <see cref="BraveNor.LIMS.DAL.DataAccess.ClientConsolidationReqUpdateFactory"/> class.
		/// </summary>
        public ClientConsolidationReqUpdateFactory()
        {
        }

        /// <summary>
        ///		Constructs a <see cref="DbCommand"/> for the update method.
        /// </summary>
        /// <param name="db"><see cref="Database"/> to add parameters to.</param>
        /// <param name="clientConsolidationReq"><see cref="ClientConsolidationReq"/> instance containing data that needs updating.</param>
        public DbCommand ConstructUpdateCommand( Database db, ClientConsolidationReq clientConsolidationReq )
        {
            // Unlike the insert command there is no output id; the row is located by the id sent
            // in.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateClientConsolidationReq");
			// The entity's id must already be set; an unset id targets whatever row matches its
			// default value.
			db.AddInParameter(dbCommand, "clientConsolidationReqID", System.Data.DbType.Int32, clientConsolidationReq.ClientConsolidationReqID);
			db.AddInParameter(dbCommand, "clientID", System.Data.DbType.Int32, clientConsolidationReq.ClientID);
			if ( clientConsolidationReq.ClientConsolidationReqName == null )
				db.AddInParameter(dbCommand, "clientConsolidationReqName", System.Data.DbType.String, null);
			else
              db.AddInParameter(dbCommand, "clientConsolidationReqName", System.Data.DbType.String, clientConsolidationReq.ClientConsolidationReqName);
			if ( clientConsolidationReq.ConsolidationType == null )
				db.AddInParameter(dbCommand, "consolidationType", System.Data.DbType.String, null);
			else
              db.AddInParameter(dbCommand, "consolidationType", System.Data.DbType.String, clientConsolidationReq.ConsolidationType);
			if ( clientConsolidationReq.ConsolidationBasis == null )
				db.AddInParameter(dbCommand, "consolidationBasis", System.Data.DbType.String, null);
			else
              db.AddInParameter(dbCommand, "consolidationBasis", System.Data.DbType.String, clientConsolidationReq.ConsolidationBasis);
			// Dates without a value are sent as null, so an update may clear a stored date.
			if ( ! clientConsolidationReq.CreatedOn.HasValue )
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, null);
			else
              db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, clientConsolidationReq.CreatedOn);
			if ( clientConsolidationReq.CreatedBy == null )
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, null);
			else
              db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, clientConsolidationReq.CreatedBy);
			// LastUpdatedOn is taken from the entity as given; this factory does not stamp the
			// current time.
			if ( ! clientConsolidationReq.LastUpdatedOn.HasValue )
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, null);
			else
              db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, clientConsolidationReq.LastUpdatedOn);
			if ( clientConsolidationReq.LastUpdatedBy == null )
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, null);
			else
              db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, clientConsolidationReq.LastUpdatedBy);
	        
	        
            // The caller runs the command and handles any concurrency error the procedure raises.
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
            // Must stay in step with the parameter names in ConstructUpdateCommand for validation
            // errors to map.
            if (dbParameter == "clientConsolidationReqID") return "ClientConsolidationReqID";
            else if (dbParameter == "clientID") return "ClientID";
            else if (dbParameter == "clientConsolidationReqName") return "ClientConsolidationReqName";
            else if (dbParameter == "consolidationType") return "ConsolidationType";
            else if (dbParameter == "consolidationBasis") return "ConsolidationBasis";
            else if (dbParameter == "createdOn") return "CreatedOn";
            else if (dbParameter == "createdBy") return "CreatedBy";
            else if (dbParameter == "lastUpdatedOn") return "LastUpdatedOn";
            else if (dbParameter == "lastUpdatedBy") return "LastUpdatedBy";
            else throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
