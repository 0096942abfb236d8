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
    internal class GetAllFromObjectToCaveatFactory : IDomainObjectFactory<ObjectToCaveat>
    {
        #region IDomainObjectFactory<ObjectToCaveat> Members

        /// <summary>
        /// Constructs an instance of ObjectToCaveat with the information contained in the IDataReader
        /// </summary>
        /// <param name="reader">IDataReader loaded from the "GetAllFromObjectToCaveat" stored procedure.</param>
        /// <returns> An objectToCaveat entity that contains information from the IDataReader.</returns>
        public ObjectToCaveat Construct(IDataReader reader)
        {
            // Each column is looked up by name and skipped when it is DBNull; a missing column
            // makes GetOrdinal throw for the whole row.
            var objectToCaveat = new ObjectToCaveat();
            var ordinalposition = reader.GetOrdinal("ObjectToCaveatID");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.ObjectToCaveatID = reader.GetInt32(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinalposition))
            {
                // DivisionID and SequenceNo are read as 16-bit integers, so those columns must be
                // smallint; GetInt16 throws on int.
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
                // RecordID is read as text here, although mapping record identifiers elsewhere are
                // 64-bit; the column must be a string type.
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
            // This procedure's rows carry no CaveatCode column, so the property keeps its default.
            ordinalposition = reader.GetOrdinal("JSONData");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectToCaveat.JSONData = reader.GetString(ordinalposition);
            }
            return objectToCaveat;
        }

        #endregion
    }

    /// <summary>
    /// This class is the concrete implementation of <see cref="ISelectionFactory{T}"/> for ObjectToCaveat.
    /// The main purpose of this class is to create a <see cref="DbCommand"/> and to prepare it
    /// for exeuction by adding the proper types of <see cref="DbParameter"/>.
    /// </summary>
    internal sealed class GetAllFromObjectToCaveatSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region IDomainObjectSelectionFactory<ObjectToCaveat> Members

        /// <summary>
        /// Construct a <see cref="DbCommand"/> that can be used by Enterprise Library functions to query the database.
        /// </summary>
        /// <param name="db">Database used to create the <see cref="DbCommand"/>.</param>
        /// <param name="nullableIdentity">Empty search criteria.</param>
        /// <returns>The DbCommand object used to execute this command.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the criteria object is ignored.
            return db.GetStoredProcCommand("GetAllFromObjectToCaveat");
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
            // Since no parameters are added, no database parameter name can be mapped, and every
            // call throws.
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture,
                    GenericResources.InvalidParameterName),
                    dbParameter);
        }
        #endregion
    }

    #endregion
}
