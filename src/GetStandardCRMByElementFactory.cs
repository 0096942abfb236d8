/*
 * Turns the current row of a data reader into a new StandardCRMCustom for the element-based CRM
 * lookup. Each column is found by name with GetOrdinal and copied only when it is not DBNull, so a
 * NULL column leaves that property at whatever the StandardCRMCustom constructor sets. The reader
 * must already be on a row, and the caller advances and closes it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetStandardCRMByElementFactory : IDomainObjectFactory<StandardCRMCustom>
    {
        #region IDomainObjectFactory<StandardCRMCustom> Members

        /// <summary>
        /// Builds a fresh object on each call and keeps no state, so one instance can serve every
        /// row. A missing column name makes GetOrdinal throw. A column whose type differs from the
        /// typed getter (GetString, GetInt32, GetBoolean) makes that getter throw; it does not
        /// convert.
        /// </summary>
        public StandardCRMCustom Construct(IDataReader reader)
        {
            StandardCRMCustom newData = new StandardCRMCustom();
            int number = reader.GetOrdinal("standardid");
            if (!(reader.IsDBNull(number)))
            {
                newData.StandardID = reader.GetInt32(number);
            }
            number = reader.GetOrdinal("elementSymbol");
            if (!(reader.IsDBNull(number)))
            {
                newData.ElementSymbol = reader.GetString(number);
            }
            // certifiedValue, NominalValue, UnCertifiedValue and the limit columns are read with
            // GetString, so the query must return them as character data even though each value
            // has its own integer unit ID.
            number = reader.GetOrdinal("certifiedValue");
            if (!(reader.IsDBNull(number)))
            {
                newData.CertifiedValue = reader.GetString(number);
            }
            number = reader.GetOrdinal("certifiedValueUnitId");
            if (!(reader.IsDBNull(number)))
            {
                newData.CertifiedValueUnitID = reader.GetInt32(number);
            }
            number = reader.GetOrdinal("NominalValue");
            if (!(reader.IsDBNull(number)))
            {
                newData.NominalValue = reader.GetString(number);
            }
            number = reader.GetOrdinal("NominalValueUnitId");
            if (!(reader.IsDBNull(number)))
            {
                newData.NominalValueUnitID = reader.GetInt32(number);
            }
            number = reader.GetOrdinal("UnCertifiedValue");
            if (!(reader.IsDBNull(number)))
            {
                newData.UnCertifiedValue = reader.GetString(number);
            }
            number = reader.GetOrdinal("UncertifiedValueUnitId");
            if (!(reader.IsDBNull(number)))
            {
                newData.UnCertifiedValueUnitID = reader.GetInt32(number);
            }
            number = reader.GetOrdinal("oxfactor");
            if (!(reader.IsDBNull(number)))
            {
                newData.Oxfactor = reader.GetString(number);
            }
            number = reader.GetOrdinal("HasCertified");
            if (!(reader.IsDBNull(number)))
            {
                newData.HasCertified = reader.GetBoolean(number);
            }
            number = reader.GetOrdinal("DetectionLimit");
            if (!(reader.IsDBNull(number)))
            {
                newData.DetectionLimit = reader.GetString(number);
            }
            number = reader.GetOrdinal("ResultIncrement");
            if (!(reader.IsDBNull(number)))
            {
                newData.ResultIncrement = reader.GetString(number);
            }
            // The SignificantFigure column goes into the property named SigFigure, not into a
            // property with the column's name.
            number = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(number))
            {
                newData.SigFigure = reader.GetInt32(number);
            }
            return newData;
        }

        #endregion
    }
}
