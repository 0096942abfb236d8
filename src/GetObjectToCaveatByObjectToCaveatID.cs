using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Constructor Factories

    /// <summary>
    /// This class is the concrete implementation of <see cref="IDomainObjectFactory{T}"/> for ObjectToCaveat.
    /// The main purpose of this class is to construct an ObjectToCaveat instance from the data in the <see cref="IDataReader"/>.
    /// </summary>
    internal sealed class GetObjectToCaveatByObjectToCaveatIDFactory : IDomainObjectFactory<ObjectToCaveat>
    {

        /// <summary>
        /// Constructs an instance of ObjectToCaveat with the information contained in the IDataReader
        /// </summary>
        /// <param name="reader">IDataReader loaded from the "GetObjectToCaveatByObjectToCaveatID" stored procedure.</param>
        /// <returns> An objectToCaveat entity that contains information from the IDataReader.</returns>
        public ObjectToCaveat Construct(IDataReader reader)
        {
            // A row must include every column read here; nulls leave the defaults, and CaveatCode
            // is not read.
            var objectToCaveat = new ObjectToCaveat();
            var ordinalposition = reader.GetOrdinal("ObjectToCaveatID");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.ObjectToCaveatID = reader.GetInt32(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.DivisionID = reader.GetInt16(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.LocationID = reader.GetInt32(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.JobID = reader.GetInt64(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("CaveatID");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.CaveatID = reader.GetInt32(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.BelongsTo = reader.GetString(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.RecordID = reader.GetString(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("CaveatText");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.CaveatText = reader.GetString(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.Flags = reader.GetInt32(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.SequenceNo = reader.GetInt16(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.CreatedOn = reader.GetDateTime(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.CreatedBy = reader.GetString(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.LastUpdatedOn = reader.GetDateTime(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.LastUpdatedBy = reader.GetString(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.Active = reader.GetBoolean(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("JSONData");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.JSONData = reader.GetString(ordinalposition);
            }
            return objectToCaveat;
        }

    }

    /// <summary>
    /// This class is the concrete implementation of <see cref="ISelectionFactory{T}"/> for ObjectToCaveat.
    /// The main purpose of this class is to create a <see cref="DbCommand"/> and to prepare it
    /// for exeuction by adding the proper types of <see cref="DbParameter"/>.
    /// </summary>
    internal sealed class GetObjectToCaveatByObjectToCaveatIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Construct a <see cref="DbCommand"/> that can be used by Enterprise Library functions to query the database.
        /// </summary>
        /// <param name="db">Database used to create the <see cref="DbCommand"/>.</param>
        /// <param name="ObjectToCaveatID">Identifier of the objectToCaveat to retrieve.</param>
        /// <returns>The DbCommand object used to execute this command.</returns>
        public DbCommand ConstructSelectCommand(Database db, int ObjectToCaveatID)
        {
            var dbCommand = db.GetStoredProcCommand("GetObjectToCaveatByObjectToCaveatID");
            // The parameter name begins with an upper-case letter, unlike the other procedures,
            // and must match the name in the mapper below.
            db.AddInParameter(dbCommand, "ObjectToCaveatID", DbType.Int32, ObjectToCaveatID);
            return dbCommand;
        }

        /// <summary>
        /// Maps the name of the <see cref="DbParameter"/> to the business domain object
        /// property name.  This assists in handling exceptions raised by the database.
        /// </summary>
        /// <param name="dbParameter"><see cref="DbParameter"/> name raising the error.</param>
        /// <returns>Business Domain Object property name.</returns>
        /// <exception cref="ArgumentException">A mapping does not exist for this <see cref="DbParameter"/>.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The match is case-sensitive, so "objectToCaveatID" would fall through to the
                // ArgumentException.
                case "ObjectToCaveatID":
                    return "ObjectToCaveatID";
                default:
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }
    }
    #endregion
}
