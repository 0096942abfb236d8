/*
 * Builds the stored-procedure command that writes an existing ClientContactType back to the
 * database, and maps that procedure's parameter names to entity property names.
 * ClientContactTypeRepository.Save hands an instance to the base Save method. If a SqlException is
 * raised, Save passes the same instance to HandleSqlException, which calls
 * MapDbParameterToBusinessEntityProperty to name the failing property in a
 * RepositoryValidationException. The parameters match ClientContactTypeInsertFactory, except that
 * the key is sent in as an input rather than read back as an output.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Handles construction of update command for ClientContactType objects.
    /// </summary>
    internal class ClientContactTypeUpdateFactory : IUpdateFactory<ClientContactType>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ClientContactTypeUpdateFactory()
            : base()
        {
        }

        /// <summary>
        /// Gets a command used to update a ClientContactType.
        /// </summary>
        /// <param name="db">db reference</param>
        /// <param name="clientContactType">ClientContactType instance</param>
        /// <returns>Command representing an update operation.</returns>
        public DbCommand ConstructUpdateCommand(Database db, ClientContactType clientContactType)
        {
            // Parameters are bound by name, so each name added below must match the procedure's
            // parameter and must also appear in the mapper switch further down.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateClientContactType");

            // The key selects which row is updated; it is added without a null branch, unlike the
            // optional columns that follow.
            db.AddInParameter(dbCommand, "clientContactTypeID", DbType.Int32, clientContactType.ClientContactTypeID);

            // For each nullable value member, the overload without a value is used when HasValue
            // is false, so the parameter is still declared with its type and the procedure always
            // receives the full parameter list.
            if (!clientContactType.DivisionID.HasValue)
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            else
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, clientContactType.DivisionID);

            // Strings get the same treatment through a null check; an empty string is not null and
            // is sent as a value.
            if (clientContactType.ClientContactTypeName == null) 
                db.AddInParameter(dbCommand, "clientContactTypeName", DbType.String);
            else
                db.AddInParameter(dbCommand, "clientContactTypeName", DbType.String, clientContactType.ClientContactTypeName);

            // Active is added directly with no null branch.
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

            // The command is returned unexecuted; running it and handling a SqlException are left
            // to the repository.
            return dbCommand;
        }

        #region IDbNameMapper Members

        /// <summary>
        /// Maps database to business entities.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns>Name of the property in the ClientContactType business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names are matched case-sensitively, so "ClientContactTypeID" with a capital C falls
            // to the default. For example, HandleSqlException splits an error message on ':' and
            // passes the text before the first colon here, so "divisionID:..." yields
            // "DivisionID".
            switch (dbParameter)
            {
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
                // An unknown name throws an ArgumentException carrying that name. Because
                // HandleSqlException calls this method while building a validation error, that
                // ArgumentException replaces the RepositoryValidationException.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
