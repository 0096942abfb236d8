/*
 * Turns one row of a data reader into a SubContract entity for the query that lists SubContracts.
 * Construct creates an empty SubContract. For each of 21 named columns, it finds the column's
 * position, skips the column when the row holds a database null, and otherwise copies the value
 * with the typed getter. The caller must already have positioned the reader on a row, and this
 * method never advances or closes it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct SubContract(s) from Generic interface SubContract currently does not support dynamic search.
    /// </summary>
    internal class GetAllFromSubContractFactory : IDomainObjectFactory<SubContract>
    {
        #region IDomainObjectFactory implementation
        /// <summary>
        /// Construct each SubContract from DataReader.
        /// </summary>
        /// <param name="reader">Provide IDataReader to Construct SubContract object.</param>
        /// <returns>Return constructed SubContract object.</returns>
        public SubContract Construct(IDataReader reader)
        {
            // Every property starts with whatever the SubContract constructor gives it, and a
            // column that is null in the row leaves that starting value untouched.
            SubContract subContract = new SubContract();

            // GetOrdinal finds the column by name, so the column order of the result set does not
            // matter, but every name used here must be present or the lookup fails.
            int ordinalSubContractID = reader.GetOrdinal("SubContractID");
            // The IsDBNull check has to come first because the typed getters do not accept a
            // database null; for example, a NULL SubContractID leaves SubContractID at its default
            // instead of throwing.
            if (!reader.IsDBNull(ordinalSubContractID)) { subContract.SubContractID = reader.GetInt64(ordinalSubContractID); }
            int ordinalSubContractNumber = reader.GetOrdinal("SubContractNumber");
            if (!reader.IsDBNull(ordinalSubContractNumber)) { subContract.SubContractNumber = reader.GetString(ordinalSubContractNumber); }
            int ordinalType = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(ordinalType)) { subContract.Type = reader.GetString(ordinalType); }
            int ordinalBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinalBelongsTo)) { subContract.BelongsTo = reader.GetString(ordinalBelongsTo); }
            int ordinalRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinalRecordID)) { subContract.RecordID = reader.GetInt64(ordinalRecordID); }
            int ordinalSubContractDate = reader.GetOrdinal("SubContractDate");
            // The typed getters do not convert between types, so SubContractDate, CreatedOn and
            // LastUpdatedOn must be date/time columns, and Overtime must be a boolean column.
            if (!reader.IsDBNull(ordinalSubContractDate)) { subContract.SubContractDate = reader.GetDateTime(ordinalSubContractDate); }
            int ordinalReason = reader.GetOrdinal("Reason");
            if (!reader.IsDBNull(ordinalReason)) { subContract.Reason = reader.GetString(ordinalReason); }
            int ordinalInfo = reader.GetOrdinal("Info");
            if (!reader.IsDBNull(ordinalInfo)) { subContract.Info = reader.GetString(ordinalInfo); }
            int ordinalRemark = reader.GetOrdinal("Remark");
            if (!reader.IsDBNull(ordinalRemark)) { subContract.Remark = reader.GetString(ordinalRemark); }
            int ordinalEmailTemplateID = reader.GetOrdinal("EmailTemplateID");
            if (!reader.IsDBNull(ordinalEmailTemplateID)) { subContract.EmailTemplateID = reader.GetInt32(ordinalEmailTemplateID); }
            int ordinalSubContractEmail = reader.GetOrdinal("SubContractEmail");
            if (!reader.IsDBNull(ordinalSubContractEmail)) { subContract.SubContractEmail = reader.GetString(ordinalSubContractEmail); }
            int ordinalOvertime = reader.GetOrdinal("Overtime");
            if (!reader.IsDBNull(ordinalOvertime)) { subContract.Overtime = reader.GetBoolean(ordinalOvertime); }
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags)) { subContract.Flags = reader.GetInt32(ordinalFlags); }
            int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            // Integer widths must match the stored types exactly. DivisionID uses the 16-bit
            // getter; EmailTemplateID, Flags and LocationID use the 32-bit getter; SubContractID
            // and RecordID use the 64-bit getter.
            if (!reader.IsDBNull(ordinalDivisionID)) { subContract.DivisionID = reader.GetInt16(ordinalDivisionID); }
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID)) { subContract.LocationID = reader.GetInt32(ordinalLocationID); }
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy)) { subContract.CreatedBy = reader.GetString(ordinalCreatedBy); }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn)) { subContract.CreatedOn = reader.GetDateTime(ordinalCreatedOn); }
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy)) { subContract.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy); }
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn)) { subContract.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn); }
            int ordinalAttention = reader.GetOrdinal("Attention");
            if (!reader.IsDBNull(ordinalAttention)) { subContract.Attention = reader.GetString(ordinalAttention); }
            int ordinalInstructedBy = reader.GetOrdinal("InstructedBy");
            if (!reader.IsDBNull(ordinalInstructedBy)) { subContract.InstructedBy = reader.GetString(ordinalInstructedBy); }
            // Customer and RCount are not read here, unlike in GetSubContractSearchFactory, so
            // they keep their defaults on objects built by this factory.
            return subContract;
        }
        #endregion
    }
}
