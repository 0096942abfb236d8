/*
 * Turns one row of a limit-code result set into a new LimitCode. It copies the Code, DecimalValue
 * and LimitCodeID columns by name, and any column that is NULL leaves its property as new
 * LimitCode() set it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromLimitCodeFactory : IDomainObjectFactory<LimitCode>
	{

		#region IDomainObjectFactory Members
		public LimitCode Construct(IDataReader reader)
		{
			LimitCode limitCode = new LimitCode();
			// Columns are found by name, so the query may return them in any order, but GetOrdinal
			// throws if the result set has no column with that name.
			int codeOrdinal = reader.GetOrdinal("Code");
			if (!reader.IsDBNull(codeOrdinal))
			{
				limitCode.Code = reader.GetString(codeOrdinal);
			}
			int decimalValueOrdinal = reader.GetOrdinal("DecimalValue");
			if (!reader.IsDBNull(decimalValueOrdinal))
			{
				limitCode.DecimalValue = reader.GetDecimal(decimalValueOrdinal);
			}
			int limitCodeIDOrdinal = reader.GetOrdinal("LimitCodeID");
			if (!reader.IsDBNull(limitCodeIDOrdinal))
			{
				limitCode.LimitCodeID = reader.GetInt32(limitCodeIDOrdinal);
			}
			return limitCode;
		}
		#endregion
	}
}
