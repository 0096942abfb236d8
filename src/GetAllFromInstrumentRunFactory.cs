/*
 * Turns the current row of a data reader from the GetAllFromInstrumentRun stored procedure into
 * one InstrumentRun entity. Construct reads each expected column by name, checks it for database
 * null, and copies non-null values into the matching property with a typed getter. It does not
 * call Read or move the reader, so the caller must position the reader on a row first and call
 * Construct once per row. Columns that are null are skipped, leaving the property at whatever
 * value a new InstrumentRun starts with.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Class that provides methods for constructing instances of the 
    /// <see cref="InstrumentRun"/> class from a DataReader instance 
    /// returned by a call to the GetAllFromInstrumentRun stored procedure. 
    /// </summary>
    internal class GetAllFromInstrumentRunFactory : IDomainObjectFactory<InstrumentRun>
    {
        /// <summary>
        /// Constructs an instance of the <see cref="InstrumentRun"/>  
        /// class from a given DataReader instance returned by a call to the 
        /// GetAllFromInstrumentRun stored procedure.  
        /// </summary>
        /// <param name="reader">The DataReader to use to create the
        /// new <see cref="InstrumentRun"/> instance from whose
        /// current row serves as the source of the data.</param>
        /// <returns>A <see cref="InstrumentRun"/> instance.</returns>
        public InstrumentRun Construct(IDataReader reader)
        {
            // A fresh entity per call, so no state carries over between rows; any column found
            // null below simply leaves the default set by this constructor.
            var instrumentRun = new InstrumentRun();
            // Columns are looked up by name, so the procedure may return them in any order, but a
            // column name missing from the result set makes GetOrdinal throw; the one ordinal
            // variable is reused for each lookup.
            int ordinal = reader.GetOrdinal("CreatedBy");
            // The typed getters throw on a database null, so every read is guarded by this check.
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // GetDateTime needs the column to hold a date and time value; a column of another
                // type raises an InvalidCastException rather than being converted.
                instrumentRun.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CurrentProcessStepID");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.CurrentProcessStepID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.InstrumentID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("InstrumentRunID");
            if (!reader.IsDBNull(ordinal))
            {
                // InstrumentRunID is guarded like every other column, so a null key leaves the
                // entity's ID at its default instead of failing.
                instrumentRun.InstrumentRunID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobNumbers");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.JobNumbers = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("Locked");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.Locked = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("LockedBy");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.LockedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LockedOn");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.LockedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("RunNumber");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.RunNumber = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.StatusID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("XMLFile");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.XMLFile = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("InstrumentWorkFlowManagerID");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.InstrumentWorkFlowManagerID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("InstrumentFile");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.InstrumentFile = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("SettingFile");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.SettingFile = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("AuditFile");
            if (!reader.IsDBNull(ordinal))
            {
                instrumentRun.AuditFile = reader.GetString(ordinal);
            }

            // The row's values are now copied into the entity, so the caller may advance or close
            // the reader without affecting the returned object.
            return instrumentRun;
        }
    }
}
