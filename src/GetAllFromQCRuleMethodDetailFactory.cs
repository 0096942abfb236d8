/*
 * Turns one row of a data reader into a QCRuleMethodDetail by reading eight columns by name and
 * copying each one into the matching property. A column holding a database null is skipped, so
 * that property keeps whatever value the entity's constructor gave it. GetOrdinal throws if a
 * named column is missing from the result set, so the query behind the reader must return all
 * eight columns.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal class GetAllFromQCRuleMethodDetailFactory : IDomainObjectFactory<QCRuleMethodDetail>
	{
		#region IDomainObjectFactory<QCRuleMethodDetail> Members

		/// <summary>
		/// Reads only the reader's current row, and the caller moves the reader from row to row.
		/// Because each column is looked up by name, the order of columns in the result set does
		/// not matter.
		/// </summary>
		public QCRuleMethodDetail Construct(IDataReader reader)
		{
			QCRuleMethodDetail qCRuleMethodDetail = new QCRuleMethodDetail();
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(CreatedByIndex)) {
			qCRuleMethodDetail.CreatedBy = reader.GetString(CreatedByIndex);
			}

            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(CreatedOnIndex)) {
			qCRuleMethodDetail.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}

            int FlagsIndex = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(FlagsIndex) && !reader.IsDBNull(FlagsIndex)) {
			qCRuleMethodDetail.Flags = reader.GetInt32(FlagsIndex);
			}

            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(LastUpdatedByIndex)) {
			qCRuleMethodDetail.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			}

            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(LastUpdatedOnIndex)) {
			qCRuleMethodDetail.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			}

            int QCRuleMethodDetailIDIndex = reader.GetOrdinal("QCRuleMethodDetailID");
			if(!reader.IsDBNull(QCRuleMethodDetailIDIndex)) {
			qCRuleMethodDetail.QCRuleMethodDetailID = reader.GetInt32(QCRuleMethodDetailIDIndex);
			}

            int QCRuleMethodIDIndex = reader.GetOrdinal("QCRuleMethodID");
			if(!reader.IsDBNull(QCRuleMethodIDIndex)) {
			qCRuleMethodDetail.QCRuleMethodID = reader.GetInt32(QCRuleMethodIDIndex);
			}

            int SampleCategoryIDIndex = reader.GetOrdinal("SampleCategoryID");
			if(!reader.IsDBNull(SampleCategoryIDIndex)) {
			qCRuleMethodDetail.SampleCategoryID = reader.GetInt32(SampleCategoryIDIndex);
			}
			return qCRuleMethodDetail;
		}

		#endregion
	}
}
