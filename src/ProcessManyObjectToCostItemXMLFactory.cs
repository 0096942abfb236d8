using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
#region Factory classes
/// <summary>
/// This class is used to construct a <seealso cref="ObjectToCostItem"/> from data returned by the query for ProcessManyObjectToCostItemXML.
/// </summary>		
internal class ProcessManyObjectToCostItemXMLFactory : IDomainObjectFactory<ObjectToCostItem>
{
    /// <summary>
    /// Constructs a <see cref="ObjectToCostItem"/> from data returned by the query for ProcessManyObjectToCostItemXML.
    /// </summary>
    /// <param name="reader">The data reader.</param>
    public ObjectToCostItem Construct(IDataReader reader)
    {
        // Every column is looked up by name, so the result set of ProcessManyObjectToCostItemXML
        // must contain all eleven columns named here, even when a value is NULL; a missing column
        // makes GetOrdinal throw.
        ObjectToCostItem objectToCostItem = new ObjectToCostItem();
  
        {
            int ordinal = reader.GetOrdinal("ObjectToCostItemID");
            // A NULL column leaves the property at whatever value the new entity starts with, so a
            // NULL and that starting value read back the same.
            if (reader.IsDBNull(ordinal) == false)
            {
                objectToCostItem.ObjectToCostItemID = reader.GetInt32(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("BelongsTo");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectToCostItem.BelongsTo = reader.GetString(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("RecordID");
            if (reader.IsDBNull(ordinal) == false)
            {
                // RecordID is read as a string here, so the column must be a character type;
                // GetString does not convert an integer column.
                objectToCostItem.RecordID = reader.GetString(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("CostItemID");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectToCostItem.CostItemID = reader.GetInt32(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("Price");
            if (reader.IsDBNull(ordinal) == false)
            {
                // Price must come back as a decimal column; GetDecimal does not convert a float or
                // money column of another type.
                objectToCostItem.Price = reader.GetDecimal(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectToCostItem.Flags = reader.GetInt32(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectToCostItem.CreatedOn = reader.GetDateTime(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectToCostItem.CreatedBy = reader.GetString(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectToCostItem.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectToCostItem.LastUpdatedBy = reader.GetString(ordinal);
            }
        }

        {
            int ordinal = reader.GetOrdinal("ActionRequired");
            if (reader.IsDBNull(ordinal) == false)
            {
                objectToCostItem.ActionRequired = reader.GetString(ordinal);
            }
        }


        
        // One entity is built per row; the caller decides how many rows are read.
        return objectToCostItem;
   }
}

/// <summary>
/// This class is used to construct an <seealso cref="DbCommand"/> to select data using the ProcessManyObjectToCostItemXML.
/// </summary>		
internal sealed class ProcessManyObjectToCostItemXMLSelectionFactory : ISelectionFactory<string>
{
    /// <summary>
    /// Constructs an <see cref="DbCommand"/> to select data.
    /// </summary>
    /// <param name="db">The database object</param>
    /// <param name="itemXML">A string representation of the items Xml.</param>
    public DbCommand ConstructSelectCommand(Database db, string itemXML)
    {
        // The whole batch goes to the procedure as one string parameter, so the size of the batch
        // is bounded only by what the procedure and the connection accept.
        DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyObjectToCostItemXML");
        
        db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
        
        return dbCommand;
    }

	/// <summary>Maps the name of a db parameter to the name of the corresponding property in the businiess entity.</summary>
	/// <param name="dbParameter">The db parameter name.</param>
	/// <returns>The corresponding business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {

            // The only parameter is XML, so this is the only name a validation error from this
            // procedure can carry and still be mapped.
            case "XML":
                return "XML";

            default:
                // Any other name from a validation error ends here, and this ArgumentException
                // replaces the validation exception that would have been raised.
                throw new ArgumentException(dbParameter);
        }
    }
}
#endregion
}
