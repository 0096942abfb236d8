/*
 * Maps one row of the CRM-default search results onto a new StandardCRMDefault. Every column is
 * found by name and assigned only when it is not DBNull, so NULL columns keep the constructor's
 * defaults. Besides the CRM default fields, the row carries an RCount value and a set of precision
 * and statistics columns. All of them must be present in the result set, or GetOrdinal throws.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetStandardCRMDefaultSearchFactory : IDomainObjectFactory<StandardCRMDefault>
    {
        #region IDomainObjectFactory<StandardCRMDefault> Members

        /// <summary>
        /// Keeps no state and returns one new object per call. The reader must already be on a row,
        /// and the caller advances and disposes it.
        /// </summary>
        public StandardCRMDefault Construct(IDataReader reader)
        {
            StandardCRMDefault newData = new StandardCRMDefault();
            // RCount is read through its own ordinal variable before the shared variable takes
            // over for the remaining columns. It must come back as a 32-bit integer for GetInt32.
            int ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                newData.RCount = reader.GetInt32(ordinal);
            }
            int number = reader.GetOrdinal("CertifiedSTDDEV");
            if (!(reader.IsDBNull(number)))
            {
                newData.CertifiedSTDDEV = reader.GetString(number);
            }
            number = reader.GetOrdinal("CertifiedValue");
            if (!(reader.IsDBNull(number)))
            {
                newData.CertifiedValue = reader.GetString(number);
            }
            number = reader.GetOrdinal("CertifiedValueUnitID");
            if (!(reader.IsDBNull(number)))
            {
                newData.CertifiedValueUnitID = reader.GetInt32(number);
            }
            number = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(number)))
            {
                newData.CreatedBy = reader.GetString(number);
            }
            // CreatedOn and LastUpdatedOn need date/time columns for GetDateTime.
            number = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(number)))
            {
                newData.CreatedOn = reader.GetDateTime(number);
            }
            number = reader.GetOrdinal("DigestCode");
            if (!(reader.IsDBNull(number)))
            {
                newData.DigestCode = reader.GetString(number);
            }
            number = reader.GetOrdinal("ElementSymbol");
            if (!(reader.IsDBNull(number)))
            {
                newData.ElementSymbol = reader.GetString(number);
            }
            number = reader.GetOrdinal("LastUpdateBy");
            if (!(reader.IsDBNull(number)))
            {
                newData.LastUpdateBy = reader.GetString(number);
            }
            number = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(number)))
            {
                newData.LastUpdatedOn = reader.GetDateTime(number);
            }
            number = reader.GetOrdinal("LCL");
            if (!(reader.IsDBNull(number)))
            {
                newData.LCL = reader.GetString(number);
            }
            // StandardCRMDefaultID and StandardID are read as integers. The statistic columns such
            // as LCL and UCL use GetString and are not parsed here.
            number = reader.GetOrdinal("StandardCRMDefaultID");
            if (!(reader.IsDBNull(number)))
            {
                newData.StandardCRMDefaultID = reader.GetInt32(number);
            }
            number = reader.GetOrdinal("StandardID");
            if (!(reader.IsDBNull(number)))
            {
                newData.StandardID = reader.GetInt32(number);
            }
            number = reader.GetOrdinal("UCL");
            if (!(reader.IsDBNull(number)))
            {
                newData.UCL = reader.GetString(number);
            }
            number = reader.GetOrdinal("UnCertifiedValue");
            if (!(reader.IsDBNull(number)))
            {
                newData.UnCertifiedValue = reader.GetString(number);
            }
            number = reader.GetOrdinal("UnCertifiedValueUnitID");
            if (!(reader.IsDBNull(number)))
            {
                newData.UnCertifiedValueUnitID = reader.GetInt32(number);
            }
            // The column and the property are both spelled PrecissionType, and the procedure's
            // column must use that spelling for GetOrdinal to find it.
            number = reader.GetOrdinal("PrecissionType");
            if (!(reader.IsDBNull(number)))
            {
                newData.PrecissionType = reader.GetString(number);
            }
            // CertifiedCount is the only integer among the statistics columns; every column after
            // it is read as text.
            number = reader.GetOrdinal("CertifiedCount");
            if (!(reader.IsDBNull(number)))
            {
                newData.CertifiedCount = reader.GetInt32(number);
            }
            number = reader.GetOrdinal("STDError");
            if (!(reader.IsDBNull(number)))
            {
                newData.STDError = reader.GetString(number);
            }
            number = reader.GetOrdinal("TestMethodR");
            if (!(reader.IsDBNull(number)))
            {
                newData.TestMethodR = reader.GetString(number);
            }
            number = reader.GetOrdinal("Repeatability");
            if (!(reader.IsDBNull(number)))
            {
                newData.Repeatability = reader.GetString(number);
            }

            // If any of these trailing columns is NULL, that property is simply left unset and the
            // method still returns the object.
            number = reader.GetOrdinal("PTR");
            if (!(reader.IsDBNull(number)))
            {
                newData.PTR = reader.GetString(number);
            }
            number = reader.GetOrdinal("TPI");
            if (!(reader.IsDBNull(number)))
            {
                newData.TPI = reader.GetString(number);
            }
            number = reader.GetOrdinal("AD");
            if (!(reader.IsDBNull(number)))
            {
                newData.AD = reader.GetString(number);
            }

            number = reader.GetOrdinal("PrecisionPerformance");
            if (!(reader.IsDBNull(number)))
            {
                newData.PrecisionPerformance = reader.GetString(number);
            }
            number = reader.GetOrdinal("NormalityAssessment");
            if (!(reader.IsDBNull(number)))
            {
                newData.NormalityAssessment = reader.GetString(number);
            }

            // The object is returned even when every column was NULL, so the return value alone
            // does not tell an empty row from a filled one.
            return newData;
        }

        #endregion
    }
}
