/*
 * Builds a SubContract entity from the reader's current row by reading twenty-one columns by name.
 * Each column is checked for DBNull before its typed getter is called, so NULL values leave the
 * entity's initial values in place. Integer columns use different widths: SubContractID and
 * RecordID are 64-bit, DivisionID is 16-bit, and the other integer columns are 32-bit. Construct
 * reads one row and does not advance the reader, so the caller loops over the result set.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This IDomainObjectFactory implementation creates SubContract business entities from data contained
    /// within an IDataReader.
    /// </summary>
    internal class UpdateManySubContractsFactory : IDomainObjectFactory<SubContract>
    {
        #region Methods

        /// <summary>
        /// Creates a new SubContract business entity from the specified IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader containing the data to be mapped into a SubContract business entity.</param>
        public SubContract Construct(IDataReader reader)
        {
            // A new entity per row; no state is kept in the factory between calls.
            SubContract subContract = new SubContract();

            // Columns are located by name, so their order in the result set is irrelevant. A
            // missing column makes GetOrdinal fail for the row.
            int subContractIDOrdinal = reader.GetOrdinal("SubContractID");
            if (!reader.IsDBNull(subContractIDOrdinal))
            {
                // SubContractID is read as a 64-bit integer. The getter width has to match the
                // column type the procedure returns, so a change of SQL type needs the matching
                // getter here.
                subContract.SubContractID = reader.GetInt64(subContractIDOrdinal);
            }

            int subContractNumberOrdinal = reader.GetOrdinal("SubContractNumber");
            if (!reader.IsDBNull(subContractNumberOrdinal))
            {
                subContract.SubContractNumber = reader.GetString(subContractNumberOrdinal);
            }

            int typeOrdinal = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeOrdinal))
            {
                subContract.Type = reader.GetString(typeOrdinal);
            }

            int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToOrdinal))
            {
                subContract.BelongsTo = reader.GetString(belongsToOrdinal);
            }

            int recordIDOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDOrdinal))
            {
                // RecordID also uses the 64-bit getter, unlike the 32-bit IDs further down.
                subContract.RecordID = reader.GetInt64(recordIDOrdinal);
            }

            int subContractDateOrdinal = reader.GetOrdinal("SubContractDate");
            if (!reader.IsDBNull(subContractDateOrdinal))
            {
                subContract.SubContractDate = reader.GetDateTime(subContractDateOrdinal);
            }

            int reasonOrdinal = reader.GetOrdinal("Reason");
            if (!reader.IsDBNull(reasonOrdinal))
            {
                subContract.Reason = reader.GetString(reasonOrdinal);
            }

            int infoOrdinal = reader.GetOrdinal("Info");
            if (!reader.IsDBNull(infoOrdinal))
            {
                subContract.Info = reader.GetString(infoOrdinal);
            }

            int remarkOrdinal = reader.GetOrdinal("Remark");
            if (!reader.IsDBNull(remarkOrdinal))
            {
                subContract.Remark = reader.GetString(remarkOrdinal);
            }

            int emailTemplateIDOrdinal = reader.GetOrdinal("EmailTemplateID");
            if (!reader.IsDBNull(emailTemplateIDOrdinal))
            {
                // EmailTemplateID is read as a 32-bit integer; a NULL leaves the property at its
                // initial value.
                subContract.EmailTemplateID = reader.GetInt32(emailTemplateIDOrdinal);
            }

            int subContractEmailOrdinal = reader.GetOrdinal("SubContractEmail");
            if (!reader.IsDBNull(subContractEmailOrdinal))
            {
                subContract.SubContractEmail = reader.GetString(subContractEmailOrdinal);
            }

            int overtimeOrdinal = reader.GetOrdinal("Overtime");
            if (!reader.IsDBNull(overtimeOrdinal))
            {
                // A NULL Overtime column is skipped, so the property keeps its initial value
                // instead of reading as false.
                subContract.Overtime = reader.GetBoolean(overtimeOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                subContract.Flags = reader.GetInt32(flagsOrdinal);
            }

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
            {
                // DivisionID uses the 16-bit getter and so expects a small-integer column.
                subContract.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                subContract.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                // The audit columns are read in a different order from the SubItems readers. That
                // is harmless because each one is found by name.
                subContract.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                subContract.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                subContract.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                subContract.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int attentionOrdinal = reader.GetOrdinal("Attention");
            if (!reader.IsDBNull(attentionOrdinal))
            {
                subContract.Attention = reader.GetString(attentionOrdinal);
            }

            int instructedByOrdinal = reader.GetOrdinal("InstructedBy");
            if (!reader.IsDBNull(instructedByOrdinal))
            {
                subContract.InstructedBy = reader.GetString(instructedByOrdinal);
            }

            // Only the twenty-one columns above are copied; any other SubContract property stays
            // at its initial value.
            return subContract;
        }

        #endregion
    }
}
