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
    internal sealed class ClientConsolidationReqInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq>
    {
		/// <summary>
		///		Initializes a new instance of the <see cref="BraveNor.LIMS.DAL.DataAccess.ClientConsolidationReqInsertFactory"/> class.
		/// </summary>
        public ClientConsolidationReqInsertFactory()
        {
        }

        /// <summary>
        ///		Constructs a <see cref="DbCommand"/> for the insert method.
        /// </summary>
        /// <param name="db"><see cref="Database"/> to add parameters to.</param>
        /// <param name="clientConsolidationReq"><see cref="ClientConsolidationReq"/> instance containing data that needs adding.</param>
        public DbCommand ConstructInsertCommand( Database db, ClientConsolidationReq clientConsolidationReq )
        {
            // The insert procedure must accept exactly the parameters added below plus the output
            // id.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertClientConsolidationReq");
			// ClientID is always sent, so the caller must set it before adding.
			db.AddInParameter(dbCommand, "clientID", System.Data.DbType.Int32, clientConsolidationReq.ClientID);

			// Null reference values are sent as null explicitly so the parameter exists even when
			// empty.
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
			// Nullable dates without a value go as null rather than a default DateTime, which SQL
			// Server's datetime range would reject.
			if ( ! clientConsolidationReq.CreatedOn.HasValue )
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, null);
			else
              db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, clientConsolidationReq.CreatedOn);
			if ( clientConsolidationReq.CreatedBy == null )
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, null);
			else
              db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, clientConsolidationReq.CreatedBy);
			if ( ! clientConsolidationReq.LastUpdatedOn.HasValue )
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, null);
			else
              db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, clientConsolidationReq.LastUpdatedOn);
			if ( clientConsolidationReq.LastUpdatedBy == null )
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, null);
			else
              db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, clientConsolidationReq.LastUpdatedBy);

			// The id is declared as an output parameter; the value passed in is not what gets
			// stored, the procedure fills it.
			db.AddOutParameter(dbCommand, "clientConsolidationReqID", System.Data.DbType.Int32, clientConsolidationReq.ClientConsolidationReqID);
            
            
            // SetNewID reads the output parameter only after this command has run.
            return dbCommand;
        }


        #region IInsertFactory Members
        /// <summary>
        ///		<para>Sets the new ID for the <paramref name="clientConsolidationReq"/> object calling into the <paramref name="db"/> to retrieve any new information from the latest statement.</para>
        /// </summary>
        /// <param name="db">The <see cref="Database"/> to query for latest information.  For Identity fields.</param>
        /// <param name="command">The <see cref="DbCommand"/> that was last executed and from which to retrieve the ID.  For GUID fields.</param>
        /// <param name="clientConsolidationReq"><see cref="ClientConsolidationReq"/> instance that will obtain the ID specified.</param>
        public void SetNewID(Database db, DbCommand command, ClientConsolidationReq clientConsolidationReq)
        {
            //Set single column Primary Key
            int ClientConsolidationReqID = ((int)(db.GetParameterValue(command, "ClientConsolidationReqID")));
            // The lookup uses "ClientConsolidationReqID" while the parameter was added as
            // "clientConsolidationReqID"; the cast to int throws if the procedure leaves it as
            // DBNull.
            clientConsolidationReq.ClientConsolidationReqID = ClientConsolidationReqID;

        }
        #endregion


        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        ///		Maps the stored procedure parameter name to the corresponding domain object property name.
        /// </summary>
        /// <param name="dbParameter">Database column name to translate into a corresponding domain object property name.</param>
        /// <returns>Case-sensitive domain object property name.</returns>
        /// <exception cref="ArgumentException">Thrown when <paramref name="dbParameter"/> is not supported.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names here follow the lower-case parameter spelling used in ConstructInsertCommand.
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
