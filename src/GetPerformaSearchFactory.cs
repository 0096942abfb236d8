/*
 * Builds a Performa from the current data reader row, copying eleven named columns into same-named
 * properties. Each column is found by name, checked for database NULL and read with the getter for
 * its type. A NULL column leaves its property at the value a new Performa starts with, and the
 * reader itself is not moved.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPerformaSearchFactory : IDomainObjectFactory<Performa>
    {
        /// <summary>
        /// All eleven columns must be present, even when NULL, because GetOrdinal throws on a name
        /// the result set lacks.
        /// </summary>
        public Performa Construct(IDataReader reader)
        {
            Performa performa = new Performa();
            int performaIDOrdinal = reader.GetOrdinal("PerformaID");
            if (!reader.IsDBNull(performaIDOrdinal))
            {
                performa.PerformaID = reader.GetInt32(performaIDOrdinal);
            }
            int performaNameOrdinal = reader.GetOrdinal("PerformaName");
            if (!reader.IsDBNull(performaNameOrdinal))
            {
                performa.PerformaName = reader.GetString(performaNameOrdinal);
            }
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                performa.Active = new bool?(reader.GetBoolean(activeOrdinal));
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                // Flags is copied as a plain integer; no bits are decoded here.
                performa.Flags = new int?(reader.GetInt32(flagsOrdinal));
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                performa.LastUpdatedOn = new DateTime?(reader.GetDateTime(lastUpdatedOnOrdinal));
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                performa.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                performa.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                performa.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                performa.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeIDOrdinal))
            {
                // SchemeID is wrapped as a nullable int, so a NULL scheme simply leaves the
                // property unset.
                performa.SchemeID = new int?(reader.GetInt32(schemeIDOrdinal));
            }
            // ObjectXMLData is taken as a single string; no XML parsing or validation happens
            // here, so its content passes through untouched.
            int objectXMLDataOrdinal = reader.GetOrdinal("ObjectXMLData");
            if (!reader.IsDBNull(objectXMLDataOrdinal))
            {
                performa.ObjectXMLData = reader.GetString(objectXMLDataOrdinal);
            }
            // The object is returned even if every column was NULL.
            return performa;
        }
    }
}
