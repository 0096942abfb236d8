using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
#region Factory classes
/// <summary>
/// This class is used to construct a <seealso cref="ObjectTranslation"/> from data returned by the query for GetAllFromObjectTranslation.
/// </summary>		
internal class GetAllFromObjectTranslationFactory : IDomainObjectFactory<ObjectTranslation>
{
    /// <summary>
    /// Constructs a <see cref="ObjectTranslation"/> from data returned by the query for GetAllFromObjectTranslation.
    /// </summary>
    /// <param name="reader">The data reader.</param>
    public ObjectTranslation Construct(IDataReader reader)
    {
        // Every column below must exist in the result of GetAllFromObjectTranslation even when its
        // value is NULL, because each one is looked up by name.
        ObjectTranslation objectTranslation = new ObjectTranslation();

        {
            int ordinal = reader.GetOrdinal("ObjectTranslationID");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectTranslation.ObjectTranslationID = reader.GetInt32(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("LanguageID");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectTranslation.LanguageID = reader.GetInt32(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("BelongsTo");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectTranslation.BelongsTo = reader.GetString(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("RecordID");
            if (reader.IsDBNull(ordinal) == false)
            {
                // RecordID is a string here, as on the cost-item entity and unlike the integer
                // RecordID on the source-system entity.
                objectTranslation.RecordID = reader.GetString(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("Translation");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectTranslation.Translation = reader.GetString(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("LocationID");
            if (reader.IsDBNull(ordinal) == false)
            {
                // LocationID must be an int column; a NULL leaves the property at its starting
                // value.
                objectTranslation.LocationID = reader.GetInt32(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("FieldName");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectTranslation.FieldName = reader.GetString(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectTranslation.Flags = reader.GetInt32(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(ordinal) == false)
            {
                // Audit columns are only read; nothing in this repository writes them.
                objectTranslation.CreatedOn = reader.GetDateTime(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectTranslation.CreatedBy = reader.GetString(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectTranslation.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectTranslation.LastUpdatedBy = reader.GetString(ordinal);
            }
        }


        return objectTranslation;
    }
}

/// <summary>
/// This class is used to construct an <seealso cref="DbCommand"/> to select data using the GetAllFromObjectTranslation.
/// </summary>		
internal sealed class GetAllFromObjectTranslationSelectionFactory : ISelectionFactory<NullableIdentity>
{
    /// <summary>
    /// Constructs an <see cref="DbCommand"/> to select data.
    /// </summary>
    /// <param name="db">The database object</param>
    /// <param name="nullableIdentity">In this instance the GetAllFromObjectTranslation was used, the data is not identified using a value.
    /// </param>
    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
    {
        // Returns every translation with no parameters, so the result is not filtered by language
        // or location.
        return db.GetStoredProcCommand("GetAllFromObjectTranslation");
    }

    /// <summary>Maps the name of a db parameter to the name of the corresponding property in the businiess entity.</summary>
    /// <param name="dbParameter">The db parameter name.</param>
    /// <returns>The corresponding business entity property name.</returns>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        // The procedure has no parameters, so no database parameter name can be mapped back to a
        // property.
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
    }
}
#endregion
}
