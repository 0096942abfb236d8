/*
 * Reads the same eight columns, in the same way, as GetAllFromQCRuleMethodDetailFactory, turning
 * one reader row into a QCRuleMethodDetail. Each column is fetched by name and copied only when it
 * is not a database null. A result set that lacks any of these columns makes GetOrdinal throw.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal class GetQCRuleMethodDetailByQCRuleMethodDetailIDFactory : IDomainObjectFactory<QCRuleMethodDetail>
	{
		#region IDomainObjectFactory<QCRuleMethodDetail> Members

		/// <summary>
		/// Only the reader's current row is read. The caller must already have moved the reader
		/// onto a row; this method does not move or close it.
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
			// CreatedOn and LastUpdatedOn are read with GetDateTime, so these columns must hold a
			// type that the provider can return as a DateTime.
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
