/*
 * Sends a caller's XML string to the ProcessManyPhoneEmailXML procedure and turns each returned
 * row into a PhoneEmail. The selection factory builds the command with the XML as a single String
 * parameter and names that parameter back for error mapping. The row factory copies twelve named
 * columns into a new PhoneEmail, skipping database nulls.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Every one of the twelve columns is looked up by name, so the procedure must return all of
    /// them, even when their values are null.
    /// </summary>
    internal class ProcessManyPhoneEmailXMLFactory : IDomainObjectFactory<PhoneEmail>
    {
        /// <summary>
        /// Constructs a PhoneEmail object.
        /// </summary>
        /// <param name="reader">IDataReader that will be used to retrieve all the values.</param>
        /// <returns>Returns a PhoneEmail object.</returns>
        public PhoneEmail Construct(System.Data.IDataReader reader)
        {
            PhoneEmail phoneEmail = new PhoneEmail();

            int ordinalOfPhoneEmailIDField = reader.GetOrdinal("PhoneEmailID");
            if (!reader.IsDBNull(ordinalOfPhoneEmailIDField))
            {
                phoneEmail.PhoneEmailID = reader.GetInt32(ordinalOfPhoneEmailIDField);
            }
            int ordinalOfPhoneEmailNameField = reader.GetOrdinal("PhoneEmailName");
            if (!reader.IsDBNull(ordinalOfPhoneEmailNameField))
            {
                phoneEmail.PhoneEmailName = reader.GetString(ordinalOfPhoneEmailNameField);
            }
            int ordinalOfPhoneEmailTypeIDField = reader.GetOrdinal("PhoneEmailTypeID");
            if (!reader.IsDBNull(ordinalOfPhoneEmailTypeIDField))
            {
                phoneEmail.PhoneEmailTypeID = reader.GetInt32(ordinalOfPhoneEmailTypeIDField);
            }
            int ordinalOfExtensionField = reader.GetOrdinal("Extension");
            if (!reader.IsDBNull(ordinalOfExtensionField))
            {
                phoneEmail.Extension = reader.GetString(ordinalOfExtensionField);
            }
            int ordinalOfFlagsField = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalOfFlagsField))
            {
                phoneEmail.Flags = reader.GetInt32(ordinalOfFlagsField);
            }
            int ordinalOfActiveField = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinalOfActiveField))
            {
                // Active is read with GetBoolean, so the column must come back as a bit.
                phoneEmail.Active = reader.GetBoolean(ordinalOfActiveField);
            }
            int ordinalOfLastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalOfLastUpdatedOnField))
            {
                phoneEmail.LastUpdatedOn = reader.GetDateTime(ordinalOfLastUpdatedOnField);
            }
            int ordinalOfLastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalOfLastUpdatedByField))
            {
                phoneEmail.LastUpdatedBy = reader.GetString(ordinalOfLastUpdatedByField);
            }
            int ordinalOfCreatedOnField = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalOfCreatedOnField))
            {
                phoneEmail.CreatedOn = reader.GetDateTime(ordinalOfCreatedOnField);
            }
            int ordinalOfCreatedByField = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalOfCreatedByField))
            {
                phoneEmail.CreatedBy = reader.GetString(ordinalOfCreatedByField);
            }
            int ordinalOfLocationIDField = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalOfLocationIDField))
            {
                phoneEmail.LocationID = reader.GetInt32(ordinalOfLocationIDField);
            }
            // ActionRequired is read as a string, so the column must be character data; GetString
            // does not convert numbers or bits.
            int ordinalOfActionRequiredField = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinalOfActionRequiredField))
            {
                phoneEmail.ActionRequired = reader.GetString(ordinalOfActionRequiredField);
            }
            // Null columns leave the matching PhoneEmail property as the new object holds it.
            return phoneEmail;
        }
    }

    internal sealed class ProcessManyPhoneEmailXMLSelectionFactory : ISelectionFactory<string> , IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db , string itemXML)
        {
            // The command is built but not run here; PhoneEmailRepository's Find executes it and
            // passes the rows to ProcessManyPhoneEmailXMLFactory.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyPhoneEmailXML");
            // The whole XML document goes as one DbType.String parameter named XML; no size is
            // given, and the text is not parsed or checked here.
            db.AddInParameter(dbCommand , "XML" , System.Data.DbType.String , itemXML);
            return dbCommand;
        }

        /// <summary>
        /// Maps only the name XML, returning it unchanged.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Here the unknown name itself becomes the exception message, and no paramName
                    // is set, unlike the resource-based mappers elsewhere.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
