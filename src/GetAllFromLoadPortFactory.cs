/*
 * Maps one row of a LoadPort result set onto a new LoadPort object.
 * LoadPortRepository.GetAllFromLoadPort passes an instance of this class to Find, together with
 * GetAllFromLoadPortSelectionFactory. That selection factory's command runs the GetAllFromLoadPort
 * stored procedure, and Construct is applied to the reader positioned on each row. Every column is
 * located by name and copied only when it is not DBNull, so the column order of the result does
 * not matter.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// A factory for constructing LoadPort domain objects.
    /// </summary>
    internal class GetAllFromLoadPortFactory : IDomainObjectFactory<LoadPort>
    {
        #region IDomainObjectFactory<LoadPort> Members

        /// <summary>
        /// Constructs the LoadPort domain object from the current row of the specified data reader.
        /// </summary>
        /// <param name="reader">The data reader.</param>
        /// <returns>The LoadPort object assembled from the current row of the data reader.</returns>
        public LoadPort Construct(IDataReader reader)
        {
            var loadPort = new LoadPort();
            // Ordinals are looked up by column name on every call, which is once per row.
            // GetOrdinal throws IndexOutOfRangeException when the result set has no column of that
            // name, so renaming a column in the procedure breaks this method.
            int ordActive = reader.GetOrdinal("Active");
            if (!(reader.IsDBNull(ordActive)))
            {
                // A DBNull column is skipped, leaving the property as the new LoadPort set it.
                // Each typed getter must match the stored type; for example, GetBoolean expects a
                // bit column.
                loadPort.Active = reader.GetBoolean(ordActive);
            }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(ordCreatedBy)))
            {
                loadPort.CreatedBy = reader.GetString(ordCreatedBy);
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(ordCreatedOn)))
            {
                loadPort.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!(reader.IsDBNull(ordLastUpdatedBy)))
            {
                loadPort.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(ordLastUpdatedOn)))
            {
                loadPort.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }
            int ordLoadPortDescription = reader.GetOrdinal("LoadPortDescription");
            if (!(reader.IsDBNull(ordLoadPortDescription)))
            {
                loadPort.LoadPortDescription = reader.GetString(ordLoadPortDescription);
            }
            int ordLoadPortID = reader.GetOrdinal("LoadPortID");
            if (!(reader.IsDBNull(ordLoadPortID)))
            {
                loadPort.LoadPortID = reader.GetInt32(ordLoadPortID);
            }
            int ordLoadPortName = reader.GetOrdinal("LoadPortName");
            if (!(reader.IsDBNull(ordLoadPortName)))
            {
                loadPort.LoadPortName = reader.GetString(ordLoadPortName);
            }
            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!(reader.IsDBNull(ordLocationID)))
            {
                loadPort.LocationID = reader.GetInt32(ordLocationID);
            }
            return loadPort;
        }

        #endregion
    }
}
