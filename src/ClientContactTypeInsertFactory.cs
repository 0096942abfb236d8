using System;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Handles construction of insertion commands for ClientContactType objects.
    /// </summary>
    internal sealed class ClientContactTypeInsertFactory : IInsertFactory<ClientContactType>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ClientContactTypeInsertFactory()
            : base()
        {
        }

        /// <summary>
        /// Constructs a command used to insert a new ClientContactType into the database.
        /// </summary>
        /// <param name="db">db reference</param>
        /// <param name="clientContactType">The ClientContactType instance to be inserted.</param>
        /// <returns>Command object that can be executed to insert a new ClientContactType.</returns>
        public DbCommand ConstructInsertCommand(Database db, ClientContactType clientContactType)
        {
            // Optional values that are null are added through the overload without a value, so the
            // procedure receives its parameter with no value set.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertClientContactType");

            if (!clientContactType.DivisionID.HasValue)
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            else
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, clientContactType.DivisionID);

            if (clientContactType.ClientContactTypeName == null) 
                db.AddInParameter(dbCommand, "clientContactTypeName", DbType.String);
            else
                db.AddInParameter(dbCommand, "clientContactTypeName", DbType.String, clientContactType.ClientContactTypeName);

            // Active is always sent, because it is written without a null check.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, clientContactType.Active);

            if (!clientContactType.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, clientContactType.Flags);

            if (!clientContactType.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, clientContactType.CreatedOn);

            if (clientContactType.CreatedBy == null) 
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, clientContactType.CreatedBy);

            if (!clientContactType.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, clientContactType.LastUpdatedOn);

            if (clientContactType.LastUpdatedBy == null) 
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, clientContactType.LastUpdatedBy);

            // The 4 is the byte size of the Int32 output parameter that receives the new key.
            db.AddOutParameter(dbCommand, "clientContactTypeID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Gets any output paramter(s) from the insert command and copies the value(s) to the
        /// ClientContactType business entity.
        /// </summary>
        /// <param name="db">db reference</param>
        /// <param name="command">An insert command.</param>
        /// <param name="clientContactType">The ClientContactType entity to receive the output parameters' values.</param>
        public void SetNewID(Database db, DbCommand command, ClientContactType clientContactType)
        {
            
            // This name is written with a capital C, while the parameter above uses a lower-case
            // c. The cast to int throws if the procedure leaves the output unset as DBNull.
            int outparam = (int)db.GetParameterValue(command, "ClientContactTypeID");
            clientContactType.ClientContactTypeID = outparam;
        }

        #region IDbNameMapper Members

        /// <summary>
        /// Maps database to business entities.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns>Name of the property in the ClientContactType business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The same names as the insert parameters, including the output key, so a
                // validation error about any of them maps to a property.
                case "clientContactTypeID":
                    return "ClientContactTypeID";
                case "divisionID":
                    return "DivisionID";
                case "clientContactTypeName":
                    return "ClientContactTypeName";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
