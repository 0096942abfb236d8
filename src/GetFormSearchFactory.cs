/*
 * Turns one row of the paged GetFormSearch result into a Form, including the RCount column. Each
 * column is found by name and copied only when it isn't database null, so absent values keep the
 * defaults of a new Form. FormRepository.GetFormSearch pairs this reader with
 * GetFormSearchSelectionFactory, whose parameters carry the filters, page and sort order.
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
    internal class GetFormSearchFactory : IDomainObjectFactory<Form>
    {

        public Form Construct(IDataReader reader)
        {
            // Construct domain object instance.
            Form form = new Form();

            // RCount is read first and stored on each Form this reader builds. Because GetOrdinal
            // throws for an unknown column, this reader works only with a result set that includes
            // RCount.
            int i = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(i))
            {
                form.RCount = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("FormID");
            if (!reader.IsDBNull(i))
            {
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
                // The byte array is cast from GetValue, since IDataReader offers no direct byte[]
                // getter.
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
                // Flags is copied only when the column is set; a null column leaves the nullable
                // property without a value.
                form.Flags = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(i))
            {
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

            // Columns that were null leave their properties at the initial values of a new Form.
            return form;
        }

    }
}
