/*
 * Copies one row's Code, DecimalValue and LimitCodeID columns into a new LimitCode. A column that
 * is NULL is skipped, so its property keeps the value it had after construction. The reader must
 * already be on a row, and the method does not advance or close it.
 */
using System.Text;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetLimitCodeByLimitCodeFactory

	internal class GetLimitCodeByLimitCodeFactory : IDomainObjectFactory<LimitCode>
	{
		#region Methods

		#region IDomainObjectFactory<LimitCode> Members
        public LimitCode Construct(System.Data.IDataReader reader)
        {
            LimitCode limitCode = new LimitCode();
            int ordinal;

            #region construct an object
            ordinal = reader.GetOrdinal("Code");
            if (!reader.IsDBNull(ordinal))
            {
                limitCode.Code = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DecimalValue");
            if (!reader.IsDBNull(ordinal))
            {
                limitCode.DecimalValue = reader.GetDecimal(ordinal);
            }

            // The key is read last. That order is harmless, because each column is found by name
            // and does not depend on the position of any other column.
            ordinal = reader.GetOrdinal("LimitCodeID");
            if (!reader.IsDBNull(ordinal))
            {
                limitCode.LimitCodeID = reader.GetInt32(ordinal);
            }

            #endregion

            return limitCode;
        }
		#endregion
		#endregion
	}

	#endregion // GetLimitCodeByLimitCodeFactory
}
