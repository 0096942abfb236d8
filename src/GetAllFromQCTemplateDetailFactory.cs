/*
 * Builds one QCTemplateDetail from the reader's current row without advancing the reader, copying
 * the integer columns QCTemplateCalculationID, QCTemplateDetailID, QCTemplateID and Sequence into
 * the matching properties.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromQCTemplateDetailFactory : IDomainObjectFactory<QCTemplateDetail>
	{
		public QCTemplateDetail Construct(IDataReader reader)
		{
			QCTemplateDetail businessEntity = new QCTemplateDetail();

			// Columns are found by name, so their position in the result set does not matter, but
			// each of the four must be present or GetOrdinal throws; a DB null value leaves that
			// property at its default.
			int ordinal_QCTemplateCalculationID = reader.GetOrdinal("QCTemplateCalculationID");
			if (!reader.IsDBNull (ordinal_QCTemplateCalculationID))
				businessEntity.QCTemplateCalculationID = reader.GetInt32(ordinal_QCTemplateCalculationID);

			int ordinal_QCTemplateDetailID = reader.GetOrdinal("QCTemplateDetailID");
			if (!reader.IsDBNull (ordinal_QCTemplateDetailID))
				businessEntity.QCTemplateDetailID = reader.GetInt32(ordinal_QCTemplateDetailID);

			int ordinal_QCTemplateID = reader.GetOrdinal("QCTemplateID");
			if (!reader.IsDBNull (ordinal_QCTemplateID))
				businessEntity.QCTemplateID = reader.GetInt32(ordinal_QCTemplateID);

			int ordinal_Sequence = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull (ordinal_Sequence))
				businessEntity.Sequence = reader.GetInt32(ordinal_Sequence);

			return businessEntity;
		}
	}
}
