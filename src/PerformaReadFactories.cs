/*
 * Supplies the read side for Performa queries: selection factories that wrap a stored procedure
 * name and its parameters into a command, an identity class for the location-and-scheme lookup,
 * and row factories that copy one reader row into a Performa. A repository passes a selection
 * factory and a row factory together to its find methods. The selection factory doubles as the
 * name mapper when a SqlException from its procedure is translated. Both row factories read the
 * same eleven columns in the same order.
 */
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Copies one row into a new Performa. Each of the eleven columns must exist in the result set
    /// because GetOrdinal is called for each, while null values are skipped.
    /// </summary>
    internal class GetPerformaByLocationIDAndSchemeIDFactory : IDomainObjectFactory<Performa>
    {
        /// <summary>
        /// Constructs a Performa object.
        /// </summary>
        /// <param name="reader">IDataReader that will be used to retrieve all the values.</param>
        /// <returns>Returns a Performa object.</returns>
        public Performa Construct(System.Data.IDataReader reader)
        {
            Performa performa = new Performa();

            // The ordinal is looked up again on every call to Construct; nothing is cached between
            // rows.
            int ordinalOfPerformaIDField = reader.GetOrdinal("PerformaID");
            if (!reader.IsDBNull(ordinalOfPerformaIDField))
            {
                // PerformaID is read with GetInt32 like the other integer columns, so a bigint or
                // smallint column would make the getter throw InvalidCastException.
                performa.PerformaID = reader.GetInt32(ordinalOfPerformaIDField);
            }
            int ordinalOfPerformaNameField = reader.GetOrdinal("PerformaName");
            if (!reader.IsDBNull(ordinalOfPerformaNameField))
            {
                performa.PerformaName = reader.GetString(ordinalOfPerformaNameField);
            }
            int ordinalOfActiveField = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinalOfActiveField))
            {
                // Active is read with GetBoolean, so the column must come back as a bit; integer
                // values are not converted.
                performa.Active = reader.GetBoolean(ordinalOfActiveField);
            }
            int ordinalOfFlagsField = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalOfFlagsField))
            {
                performa.Flags = reader.GetInt32(ordinalOfFlagsField);
            }
            int ordinalOfLastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalOfLastUpdatedOnField))
            {
                performa.LastUpdatedOn = reader.GetDateTime(ordinalOfLastUpdatedOnField);
            }
            int ordinalOfLastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalOfLastUpdatedByField))
            {
                performa.LastUpdatedBy = reader.GetString(ordinalOfLastUpdatedByField);
            }
            int ordinalOfLocationIDField = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalOfLocationIDField))
            {
                // LocationID and SchemeID are stored as read; the factory does not compare them
                // with the identity that selected the row.
                performa.LocationID = reader.GetInt32(ordinalOfLocationIDField);
            }
            int ordinalOfCreatedOnField = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalOfCreatedOnField))
            {
                performa.CreatedOn = reader.GetDateTime(ordinalOfCreatedOnField);
            }
            int ordinalOfCreatedByField = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalOfCreatedByField))
            {
                performa.CreatedBy = reader.GetString(ordinalOfCreatedByField);
            }
            int ordinalOfSchemeIDField = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ordinalOfSchemeIDField))
            {
                performa.SchemeID = reader.GetInt32(ordinalOfSchemeIDField);
            }
            int ordinalOfObjectXMLDataField = reader.GetOrdinal("ObjectXMLData");
            if (!reader.IsDBNull(ordinalOfObjectXMLDataField))
            {
                // ObjectXMLData is read as a plain string; nothing here parses or checks the XML.
                performa.ObjectXMLData = reader.GetString(ordinalOfObjectXMLDataField);
            }
            // Properties whose column was null keep the values a new Performa starts with.
            return performa;
        }
    }

    /// <summary>
    /// Holds the two optional filters for GetPerformaByLocationIDAndSchemeID; either may be null.
    /// </summary>
    internal class GetPerformaByLocationIDAndSchemeIDIdentity
    {
        public GetPerformaByLocationIDAndSchemeIDIdentity(int? locationID , int? schemeID)
        {
            LocationID = locationID;
            SchemeID = schemeID;
        }

        public int? LocationID { set; get; }
        public int? SchemeID { set; get; }
    }

    /// <summary>
    /// Builds the GetPerformaByLocationIDAndSchemeID command from the identity and maps its two
    /// parameter names back for error reporting.
    /// </summary>
    internal sealed class GetPerformaByLocationIDAndSchemeIDSelectionFactory : ISelectionFactory<GetPerformaByLocationIDAndSchemeIDIdentity> , IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db , GetPerformaByLocationIDAndSchemeIDIdentity identityObject)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetPerformaByLocationIDAndSchemeID");
            // A null LocationID or SchemeID is passed straight to AddInParameter as the value,
            // with no separate null branch as in PartUpdateFactory.
            db.AddInParameter(dbCommand , "locationID" , System.Data.DbType.Int32 , identityObject.LocationID);
            db.AddInParameter(dbCommand , "schemeID" , System.Data.DbType.Int32 , identityObject.SchemeID);
            return dbCommand;
        }

        /// <summary>
        /// Returns the parameter names unchanged, in lower camel case, rather than as Performa
        /// property names; any other name throws ArgumentException with that name as paramName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                case "schemeID":
                    return "schemeID";
                default:
                    // string.Format gets no arguments here, so the message is the resource text
                    // unchanged.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture , GenericResources.InvalidParameterName) , dbParameter);
            }
        }
    }

    /// <summary>
    /// Reads the same columns as GetPerformaByLocationIDAndSchemeIDFactory, so a change to the
    /// Performa columns has to be made in both.
    /// </summary>
    internal class GetPerformaByLocationIDFactory : IDomainObjectFactory<Performa>
    {
        /// <summary>
        /// Constructs a Performa object.
        /// </summary>
        /// <param name="reader">IDataReader that will be used to retrieve all the values.</param>
        /// <returns>Returns a Performa object.</returns>
        public Performa Construct(System.Data.IDataReader reader)
        {
            Performa performa = new Performa();

            int ordinalOfPerformaIDField = reader.GetOrdinal("PerformaID");
            if (!reader.IsDBNull(ordinalOfPerformaIDField))
            {
                performa.PerformaID = reader.GetInt32(ordinalOfPerformaIDField);
            }
            int ordinalOfPerformaNameField = reader.GetOrdinal("PerformaName");
            if (!reader.IsDBNull(ordinalOfPerformaNameField))
            {
                performa.PerformaName = reader.GetString(ordinalOfPerformaNameField);
            }
            int ordinalOfActiveField = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinalOfActiveField))
            {
                performa.Active = reader.GetBoolean(ordinalOfActiveField);
            }
            int ordinalOfFlagsField = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalOfFlagsField))
            {
                performa.Flags = reader.GetInt32(ordinalOfFlagsField);
            }
            int ordinalOfLastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalOfLastUpdatedOnField))
            {
                performa.LastUpdatedOn = reader.GetDateTime(ordinalOfLastUpdatedOnField);
            }
            int ordinalOfLastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalOfLastUpdatedByField))
            {
                performa.LastUpdatedBy = reader.GetString(ordinalOfLastUpdatedByField);
            }
            int ordinalOfLocationIDField = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalOfLocationIDField))
            {
                performa.LocationID = reader.GetInt32(ordinalOfLocationIDField);
            }
            int ordinalOfCreatedOnField = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalOfCreatedOnField))
            {
                performa.CreatedOn = reader.GetDateTime(ordinalOfCreatedOnField);
            }
            int ordinalOfCreatedByField = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalOfCreatedByField))
            {
                performa.CreatedBy = reader.GetString(ordinalOfCreatedByField);
            }
            int ordinalOfSchemeIDField = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ordinalOfSchemeIDField))
            {
                performa.SchemeID = reader.GetInt32(ordinalOfSchemeIDField);
            }
            int ordinalOfObjectXMLDataField = reader.GetOrdinal("ObjectXMLData");
            if (!reader.IsDBNull(ordinalOfObjectXMLDataField))
            {
                performa.ObjectXMLData = reader.GetString(ordinalOfObjectXMLDataField);
            }
            return performa;
        }
    }

    /// <summary>
    /// Selection for a single Performa by key: one Int32 parameter named performaID.
    /// </summary>
    internal sealed class GetPerformaByPerformaIDSelectionFactory : ISelectionFactory<int> , IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db , int performaID)
        {
            // The command is only built here; the caller executes it.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetPerformaByPerformaID");
            db.AddInParameter(dbCommand , "performaID" , System.Data.DbType.Int32 , performaID);
            return dbCommand;
        }

        /// <summary>
        /// Only performaID is known; it comes back unchanged, and any other name throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "performaID":
                    return "performaID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture , GenericResources.InvalidParameterName) , dbParameter);
            }
        }
    }

    /// <summary>
    /// Selection for Performas by location; the int goes straight in as the locationID parameter.
    /// </summary>
    internal sealed class GetPerformaByLocationIDSelectionFactory : ISelectionFactory<int> , IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db , int locationID)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetPerformaByLocationID");
            db.AddInParameter(dbCommand , "locationID" , System.Data.DbType.Int32 , locationID);
            return dbCommand;
        }

        /// <summary>
        /// Maps only locationID, returning it unchanged; a validation error naming any other
        /// parameter becomes ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture , GenericResources.InvalidParameterName) , dbParameter);
            }
        }
    }
}
