/*
 * Turns one row returned by ProcessManyPreFormedHeaderDetailXML into a PreFormedHeaderDetail. Each
 * column is looked up by name and copied into its property only when it is not DBNull, so null
 * columns leave the property at the value set by the new object. The columns match the search
 * factory's except that RCount is absent and ActionRequired is added. The reader must already be
 * positioned on a row.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyPreFormedHeaderDetailXMLFactory : IDomainObjectFactory<PreFormedHeaderDetail>
	{

		/// <summary>
		/// All sixteen columns must be present in the result set, because GetOrdinal throws for a
		/// name it cannot find, even if every value would be null.
		/// </summary>
		public PreFormedHeaderDetail Construct(IDataReader reader)
		{
			var preFormedHeaderDetail = new PreFormedHeaderDetail();

			// basic fields
            
            int preFormedHeaderDetailIDOrdinal = reader.GetOrdinal("PreFormedHeaderDetailID");
            // Each block below follows the same order: resolve the ordinal, test for DBNull, then
            // read with a typed getter whose type must match the column's type.
            if (!reader.IsDBNull(preFormedHeaderDetailIDOrdinal))
            {
                preFormedHeaderDetail.PreFormedHeaderDetailID = reader.GetInt32(preFormedHeaderDetailIDOrdinal);
            }
            int preFormedHeaderIDOrdinal = reader.GetOrdinal("PreFormedHeaderID");
            if (!reader.IsDBNull(preFormedHeaderIDOrdinal))
            {
                preFormedHeaderDetail.PreFormedHeaderID = reader.GetInt32(preFormedHeaderIDOrdinal);
            }
            int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToOrdinal))
            {
                preFormedHeaderDetail.BelongsTo = reader.GetString(belongsToOrdinal);
            }
            int recordIDOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDOrdinal))
            {
                preFormedHeaderDetail.RecordID = reader.GetInt32(recordIDOrdinal);
            }
            int digestCodeOrdinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(digestCodeOrdinal))
            {
                preFormedHeaderDetail.DigestCode = reader.GetString(digestCodeOrdinal);
            }
            int preFormedHeaderDetailTypeIDOrdinal = reader.GetOrdinal("PreFormedHeaderDetailTypeID");
            if (!reader.IsDBNull(preFormedHeaderDetailTypeIDOrdinal))
            {
                preFormedHeaderDetail.PreFormedHeaderDetailTypeID = reader.GetInt32(preFormedHeaderDetailTypeIDOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                preFormedHeaderDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                preFormedHeaderDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            // CatchWeight is read with GetDecimal.
            int catchWeightOrdinal = reader.GetOrdinal("CatchWeight");
            if (!reader.IsDBNull(catchWeightOrdinal))
            {
                preFormedHeaderDetail.CatchWeight = reader.GetDecimal(catchWeightOrdinal);
            }
            int productOrdinal = reader.GetOrdinal("Product");
            if (!reader.IsDBNull(productOrdinal))
            {
                preFormedHeaderDetail.Product = reader.GetString(productOrdinal);
            }
            int invoiceGroupIDOrdinal = reader.GetOrdinal("InvoiceGroupID");
            if (!reader.IsDBNull(invoiceGroupIDOrdinal))
            {
                preFormedHeaderDetail.InvoiceGroupID = reader.GetInt32(invoiceGroupIDOrdinal);
            }
            int invoiceBasisOrdinal = reader.GetOrdinal("InvoiceBasis");
            if (!reader.IsDBNull(invoiceBasisOrdinal))
            {
                preFormedHeaderDetail.InvoiceBasis = reader.GetString(invoiceBasisOrdinal);
            }
            int detailDescOrdinal = reader.GetOrdinal("DetailDesc");
            if (!reader.IsDBNull(detailDescOrdinal))
            {
                preFormedHeaderDetail.DetailDesc = reader.GetString(detailDescOrdinal);
            }
            int standardRevNoOrdinal = reader.GetOrdinal("StandardRevNo");
            if (!reader.IsDBNull(standardRevNoOrdinal))
            {
                preFormedHeaderDetail.StandardRevNo = reader.GetString(standardRevNoOrdinal);
            }
            // SequenceNo and RetestCount use GetInt16, so the procedure must return them as 16-bit
            // integers.
            int sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(sequenceNoOrdinal))
            {
                preFormedHeaderDetail.SequenceNo = reader.GetInt16(sequenceNoOrdinal);
            }
            int retestCountOrdinal = reader.GetOrdinal("RetestCount");
            if (!reader.IsDBNull(retestCountOrdinal))
            {
                preFormedHeaderDetail.RetestCount = reader.GetInt16(retestCountOrdinal);
            }
            // ActionRequired is read as a string. This column is what this factory adds over the
            // search factory, which has no such column.
            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
            {
                preFormedHeaderDetail.ActionRequired = reader.GetString(actionRequiredOrdinal);
            }
            // The entity is returned even if every column was null, leaving every property as the
            // constructor left it.
            return preFormedHeaderDetail;
		}
	}
}
