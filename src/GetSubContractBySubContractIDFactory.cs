/*
 * Maps the current row of a data reader onto a new SubContract for the lookup of a single
 * SubContract by ID. Construct reads the same 21 columns as GetAllFromSubContractFactory, in the
 * same way: it finds each column by name, skips it if null, and otherwise copies it with the
 * getter that matches its stored type. The caller must position the reader on a row first, and the
 * method neither moves nor closes it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed, unlike GetAllFromSubContractFactory, but the two Construct bodies are the same line
    /// for line. A column added to one factory must also be added to the other if both are to
    /// return equally filled objects.
    /// </summary>
    internal sealed class GetSubContractBySubContractIDFactory : IDomainObjectFactory<SubContract>
    {
        #region IDomainObjectFactory implementation
        /// <summary>
        /// Construct each SubContract from DataReader.
        /// </summary>
        /// <param name="reader">Provide IDataReader to construct SubContract object.</param>
        /// <returns>Return constructed SubContract object.</returns>
        public SubContract Construct(IDataReader reader)
        {
            // A column whose lookup or getter fails throws out of Construct, so the caller gets
            // the exception and never a partly filled SubContract.
            SubContract subContract = new SubContract();

            int ordinalSubContractID = reader.GetOrdinal("SubContractID");
            // Example: a row with SubContractID 42 and a NULL Remark yields a SubContract whose
            // SubContractID is 42 and whose Remark stays at its default.
            if ( !reader.IsDBNull(ordinalSubContractID) ) { subContract.SubContractID = reader.GetInt64(ordinalSubContractID); }
            int ordinalSubContractNumber = reader.GetOrdinal("SubContractNumber");
            if ( !reader.IsDBNull(ordinalSubContractNumber) ) { subContract.SubContractNumber = reader.GetString(ordinalSubContractNumber); }
            int ordinalType = reader.GetOrdinal("Type");
            if ( !reader.IsDBNull(ordinalType) ) { subContract.Type = reader.GetString(ordinalType); }
            int ordinalBelongsTo = reader.GetOrdinal("BelongsTo");
            if ( !reader.IsDBNull(ordinalBelongsTo) ) { subContract.BelongsTo = reader.GetString(ordinalBelongsTo); }
            int ordinalRecordID = reader.GetOrdinal("RecordID");
            if ( !reader.IsDBNull(ordinalRecordID) ) { subContract.RecordID = reader.GetInt64(ordinalRecordID); }
            int ordinalSubContractDate = reader.GetOrdinal("SubContractDate");
            if ( !reader.IsDBNull(ordinalSubContractDate) ) { subContract.SubContractDate = reader.GetDateTime(ordinalSubContractDate); }
            int ordinalReason = reader.GetOrdinal("Reason");
            if ( !reader.IsDBNull(ordinalReason) ) { subContract.Reason = reader.GetString(ordinalReason); }
            int ordinalInfo = reader.GetOrdinal("Info");
            if ( !reader.IsDBNull(ordinalInfo) ) { subContract.Info = reader.GetString(ordinalInfo); }
            int ordinalRemark = reader.GetOrdinal("Remark");
            if ( !reader.IsDBNull(ordinalRemark) ) { subContract.Remark = reader.GetString(ordinalRemark); }
            int ordinalEmailTemplateID = reader.GetOrdinal("EmailTemplateID");
            if ( !reader.IsDBNull(ordinalEmailTemplateID) ) { subContract.EmailTemplateID = reader.GetInt32(ordinalEmailTemplateID); }
            int ordinalSubContractEmail = reader.GetOrdinal("SubContractEmail");
            if ( !reader.IsDBNull(ordinalSubContractEmail) ) { subContract.SubContractEmail = reader.GetString(ordinalSubContractEmail); }
            int ordinalOvertime = reader.GetOrdinal("Overtime");
            if ( !reader.IsDBNull(ordinalOvertime) ) { subContract.Overtime = reader.GetBoolean(ordinalOvertime); }
            int ordinalFlags = reader.GetOrdinal("Flags");
            if ( !reader.IsDBNull(ordinalFlags) ) { subContract.Flags = reader.GetInt32(ordinalFlags); }
            int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            // DivisionID is read with the 16-bit getter while LocationID uses the 32-bit getter.
            // Each getter must match its column's stored width, or the read fails for that row.
            if ( !reader.IsDBNull(ordinalDivisionID) ) { subContract.DivisionID = reader.GetInt16(ordinalDivisionID); }
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if ( !reader.IsDBNull(ordinalLocationID) ) { subContract.LocationID = reader.GetInt32(ordinalLocationID); }
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if ( !reader.IsDBNull(ordinalCreatedBy) ) { subContract.CreatedBy = reader.GetString(ordinalCreatedBy); }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if ( !reader.IsDBNull(ordinalCreatedOn) ) { subContract.CreatedOn = reader.GetDateTime(ordinalCreatedOn); }
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if ( !reader.IsDBNull(ordinalLastUpdatedBy) ) { subContract.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy); }
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if ( !reader.IsDBNull(ordinalLastUpdatedOn) ) { subContract.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn); }
            int ordinalAttention = reader.GetOrdinal("Attention");
            if ( !reader.IsDBNull(ordinalAttention) ) { subContract.Attention = reader.GetString(ordinalAttention); }
            int ordinalInstructedBy = reader.GetOrdinal("InstructedBy");
            // InstructedBy is the last column read. Any property whose column was null keeps the
            // value the SubContract constructor gave it.
            if ( !reader.IsDBNull(ordinalInstructedBy) ) { subContract.InstructedBy = reader.GetString(ordinalInstructedBy); }
            return subContract;
        }
        #endregion
    }
}
