/*
 * Maps one reader row from the many-digest CRM query onto a new StandardCRM, column by column.
 * Each value is fetched by column name and assigned only when it is not DBNull, so absent data
 * leaves the property at its default from the StandardCRM constructor. Columns are matched by name
 * through GetOrdinal, so the result set must include every column read here, in any order. The
 * reader must already be on a row; nothing here advances or closes it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetStandardCRMByManyDigestFactory : IDomainObjectFactory<StandardCRM>
    {
        #region IDomainObjectFactory<StandardCRM> Members

        /// <summary>
        /// Any missing column or type mismatch throws out of Construct, so the caller never
        /// receives a partly filled object.
        /// </summary>
        public StandardCRM Construct(IDataReader reader)
        {
            StandardCRM newData = new StandardCRM();
            // Statistic columns such as CertifiedSTDDEV, STDDEV, MeanValue, LCL and UCL are read
            // with GetString, so the query must return them as text. GetString does not convert
            // numeric columns.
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
            if (!reader.IsDBNull(number))
            {
                if (!(reader.IsDBNull(number)))
                {
                    newData.CertifiedValueUnitID = reader.GetInt32(number);
                }
            }
            number = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(number)))
            {
                newData.CreatedBy = reader.GetString(number);
            }
            // CreatedOn and LastUpdatedOn need a date/time column, because GetDateTime throws on
            // any other type.
            number = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(number))
            {
                if (!(reader.IsDBNull(number)))
                {
                    newData.CreatedOn = reader.GetDateTime(number);
                }
            }
            number = reader.GetOrdinal("DetectionLimit");
            if (!(reader.IsDBNull(number)))
            {
                newData.DetectionLimit = reader.GetString(number);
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
            if (!reader.IsDBNull(number))
            {
                if (!(reader.IsDBNull(number)))
                {
                    newData.LastUpdatedOn = reader.GetDateTime(number);
                }
            }
            number = reader.GetOrdinal("LCL");
            if (!(reader.IsDBNull(number)))
            {
                newData.LCL = reader.GetString(number);
            }
            number = reader.GetOrdinal("MeanValue");
            if (!(reader.IsDBNull(number)))
            {
                newData.MeanValue = reader.GetString(number);
            }
            number = reader.GetOrdinal("NominalValue");
            if (!(reader.IsDBNull(number)))
            {
                newData.NominalValue = reader.GetString(number);
            }
            // Unlike the other unit columns, this one has no ID suffix in either the column name
            // or the property name. Renaming the column without changing this string makes
            // GetOrdinal throw.
            number = reader.GetOrdinal("NominalValueUnit");
            if (!reader.IsDBNull(number))
            {
                if (!(reader.IsDBNull(number)))
                {
                    newData.NominalValueUnit = reader.GetInt32(number);
                }
            }
            // NoOfDets, SignificantFigure, Level and UnitID are read with GetInt32, so the query
            // must return them as 32-bit integers.
            number = reader.GetOrdinal("NoOfDets");
            if (!reader.IsDBNull(number))
            {
                if (!(reader.IsDBNull(number)))
                {
                    newData.NoOfDets = reader.GetInt32(number);
                }
            }
            number = reader.GetOrdinal("ResultIncrement");
            if (!(reader.IsDBNull(number)))
            {
                newData.ResultIncrement = reader.GetString(number);
            }
            number = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(number))
            {
                if (!(reader.IsDBNull(number)))
                {
                    newData.SignificantFigure = reader.GetInt32(number);
                }
            }
            // StandardCRMID and StandardID identify the row. If the query returns them as NULL,
            // the properties keep their defaults and nothing is thrown.
            number = reader.GetOrdinal("StandardCRMID");
            if (!(reader.IsDBNull(number)))
            {
                newData.StandardCRMID = reader.GetInt32(number);
            }
            number = reader.GetOrdinal("StandardID");
            if (!(reader.IsDBNull(number)))
            {
                newData.StandardID = reader.GetInt32(number);
            }
            number = reader.GetOrdinal("STDDEV");
            if (!(reader.IsDBNull(number)))
            {
                newData.STDDEV = reader.GetString(number);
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
            if (!reader.IsDBNull(number))
            {
                if (!(reader.IsDBNull(number)))
                {
                    newData.UnCertifiedValueUnitID = reader.GetInt32(number);
                }
            }
            number = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(number))
            {
                if (!(reader.IsDBNull(number)))
                {
                    newData.UnitID = reader.GetInt32(number);
                }
            }
            number = reader.GetOrdinal("Level");
            if (!reader.IsDBNull(number))
            {
                if (!(reader.IsDBNull(number)))
                {
                    newData.Level = reader.GetInt32(number);
                }
            }
            // LocationID is copied as an integer here, while the identity for this query carries
            // the locations as one string.
            number = reader.GetOrdinal("LocationID");
            if (!(reader.IsDBNull(number)))
            {
                newData.LocationID = reader.GetInt32(number);
            }
            return newData;
        }

        #endregion
    }
}
