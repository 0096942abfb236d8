/*
 * Turns one row of the GetAllFromForm result into a new Form. Each column is looked up by name and
 * copied only when it isn't database null. Construct reads the reader's current row and never
 * advances it, so the caller must position the reader before each call. A null column leaves the
 * matching property at the value a freshly constructed Form has.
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
    internal class GetAllFromFormFactory : IDomainObjectFactory<Form>
    {

        public Form Construct(IDataReader reader)
        {
            // Construct domain object instance.
            Form form = new Form();

            // GetOrdinal resolves columns by name, so their order in the result set doesn't
            // matter. A missing column makes it throw, so every column read here must be returned
            // by the procedure.
            int i = reader.GetOrdinal("FormID");
            if (!reader.IsDBNull(i))
            {
                // GetInt32 requires the column to hold an int; a different SQL type raises
                // InvalidCastException rather than being converted.
                form.FormID = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("FormName");
            if (!reader.IsDBNull(i))
            {
                form.FormName = reader.GetString(i);
            }

            i = reader.GetOrdinal("Desc");
            if (!reader.IsDBNull(i))
            {
                form.Desc = reader.GetString(i);
            }

            i = reader.GetOrdinal("FormTypeID");
            if (!reader.IsDBNull(i))
            {
                form.FormTypeID = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("FormSubTypeID");
            if (!reader.IsDBNull(i))
            {
                form.FormSubTypeID = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("Version");
            if (!reader.IsDBNull(i))
            {
                form.Version = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(i))
            {
                form.StatusID = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("Extractor");
            if (!reader.IsDBNull(i))
            {
                form.Extractor = reader.GetString(i);
            }

            i = reader.GetOrdinal("ValidationFile");
            if (!reader.IsDBNull(i))
            {
                // IDataReader has no getter that returns a whole byte array, so the boxed value is
                // fetched and cast, which requires a binary column.
                form.ValidationFile = (byte[])reader.GetValue(i);
            }

            i = reader.GetOrdinal("ValidationFileType");
            if (!reader.IsDBNull(i))
            {
                form.ValidationFileType = reader.GetString(i);
            }

            i = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(i))
            {
                form.Flags = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(i))
            {
                // GetDateTime needs a date/time column, and the value is stored exactly as read.
                form.CreatedOn = reader.GetDateTime(i);
            }

            i = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(i))
            {
                form.CreatedBy = reader.GetString(i);
            }

            i = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(i))
            {
                form.LastUpdatedOn = reader.GetDateTime(i);
            }

            i = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(i))
            {
                form.LastUpdatedBy = reader.GetString(i);
            }

            // RCount is not read here, so it stays at its initial value on Forms built by this
            // reader.
            return form;
        }

    }
}
