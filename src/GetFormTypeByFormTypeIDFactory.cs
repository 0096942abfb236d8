using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // This class implements the IDomainObjectFactory interface. Each instance
    // of a class which implements IDomainObjectFactory is responsible for 
    // taking an IDataReader and populating an instance of some domain object
    // (or list of domain objects).
    internal sealed class GetFormTypeByFormTypeIDFactory : IDomainObjectFactory<FormType>
    {

        /// <summary>
        /// Builds one FormType from the current row. Any column that is NULL is skipped, so the
        /// property keeps whatever default a new FormType carries. A missing column makes
        /// GetOrdinal throw, so the stored procedure must return every column named here.
        /// </summary>
        public FormType Construct(IDataReader reader)
        {
            // Construct domain object instance.
            FormType formType = new FormType();

            int i = reader.GetOrdinal("FormTypeID");
            if (!reader.IsDBNull(i))
            {
                // GetInt32 needs an int column. A wider or narrower numeric column type in the
                // procedure would throw here.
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
                // Dates are taken as the reader returns them, with no time zone conversion.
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
