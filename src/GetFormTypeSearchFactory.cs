/*
 * Turns one row of the FormType search result into a FormType, including the RCount column carried
 * by the search rows. Each column is looked up by name and copied only when it isn't database
 * null; otherwise the property keeps the default of a new FormType. The caller positions the
 * reader on each row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // This class implements the IDomainObjectFactory interface. Each instance
    // of a class which implements IDomainObjectFactory is responsible for 
    // taking an IDataReader and populating an instance of some domain object
    // (or list of domain objects).
    internal class GetFormTypeSearchFactory : IDomainObjectFactory<FormType>
    {

        public FormType Construct(IDataReader reader)
        {
            // Construct domain object instance.
            FormType formType = new FormType();

            // GetOrdinal throws for a missing column, so this reader only fits result sets that
            // contain RCount and all seven FormType columns.
            int i = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(i))
            {
                formType.RCount = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("FormTypeID");
            if (!reader.IsDBNull(i))
            {
                formType.FormTypeID = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("FormTypeName");
            if (!reader.IsDBNull(i))
            {
                formType.FormTypeName = reader.GetString(i);
            }

            i = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(i))
            {
                formType.Flags = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(i))
            {
                // Dates are taken as read with GetDateTime, and a non-date column raises
                // InvalidCastException.
                formType.CreatedOn = reader.GetDateTime(i);
            }

            i = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(i))
            {
                formType.CreatedBy = reader.GetString(i);
            }

            i = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(i))
            {
                formType.LastUpdatedOn = reader.GetDateTime(i);
            }

            i = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(i))
            {
                formType.LastUpdatedBy = reader.GetString(i);
            }

            return formType;
        }

    }
}
