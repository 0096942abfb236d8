/*
 * Builds one StandardCRMDefault from the row an IDataReader is currently positioned on, for the
 * GetAllFromStandardCRMDefault query. Construct looks up each of 25 columns by name and skips any
 * column holding a database null. Every other column is copied into the matching property with a
 * typed getter: five columns are read as 32-bit integers, two as dates and the rest as strings.
 * The caller owns the reader and must call Read and get true before each call. Construct neither
 * advances nor closes the reader, so it builds exactly one object per call.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory class for GetAllFromStandardCRMDefault IDataReader of StandardCRMDefault
	/// </summary>
    internal class GetAllFromStandardCRMDefaultFactory : IDomainObjectFactory<StandardCRMDefault>
    {
        /// <summary>
		/// Constructs an instance of StandardCRMDefault using values in the current IDataReader. Since no parameter
		/// names are passed to the factory, the column names returned in the IDataReader
		/// are used to get column values.
		/// </summary>
		/// <param name="reader">Reader with values of an instance of StandardCRMDefault.</param>
		/// <returns>An instance of StandardCRMDefault constructed using values in <paramref name="reader"/></returns>
		#region Construct
		public StandardCRMDefault Construct(IDataReader reader)
		{
			// A new object is created on every call. Properties skipped for null columns keep
			// whatever value the StandardCRMDefault constructor gives them, never a value left
			// over from an earlier row.
			StandardCRMDefault standardCRMDefault = new StandardCRMDefault();

			// GetOrdinal finds the column by name, so the order of columns in the result set does
			// not matter. If a listed column is missing, the lookup throws and no object is
			// returned. The index is looked up again on every call.
			int CertifiedSTDDEVIndex = reader.GetOrdinal("CertifiedSTDDEV");
			// This null test guards every typed getter below. Calling GetString or GetInt32 on a
			// database null is not supported, so the property is left unset instead.
			if (!reader.IsDBNull(CertifiedSTDDEVIndex)) 
			{
				// Numeric-looking values such as this one, CertifiedValue, LCL and UCL are read
				// with GetString, so the result set has to deliver them as text columns.
				standardCRMDefault.CertifiedSTDDEV = reader.GetString(CertifiedSTDDEVIndex);
			}

			int CertifiedValueIndex = reader.GetOrdinal("CertifiedValue");
			if (!reader.IsDBNull(CertifiedValueIndex)) 
			{
				standardCRMDefault.CertifiedValue = reader.GetString(CertifiedValueIndex);
			}

			int CertifiedValueUnitIDIndex = reader.GetOrdinal("CertifiedValueUnitID");
			if (!reader.IsDBNull(CertifiedValueUnitIDIndex)) 
			{
				// This column is read as a 32-bit integer. The same holds for
				// StandardCRMDefaultID, StandardID, UnCertifiedValueUnitID and CertifiedCount, so
				// these five columns must come back as int.
				standardCRMDefault.CertifiedValueUnitID = reader.GetInt32(CertifiedValueUnitIDIndex);
			}

			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByIndex)) 
			{
				standardCRMDefault.CreatedBy = reader.GetString(CreatedByIndex);
			}

			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex)) 
			{
				// CreatedOn and LastUpdatedOn are the only two columns read as DateTime.
				standardCRMDefault.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}

			int DigestCodeIndex = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(DigestCodeIndex)) 
			{
				standardCRMDefault.DigestCode = reader.GetString(DigestCodeIndex);
			}

			int ElementSymbolIndex = reader.GetOrdinal("ElementSymbol");
			if (!reader.IsDBNull(ElementSymbolIndex)) 
			{
				standardCRMDefault.ElementSymbol = reader.GetString(ElementSymbolIndex);
			}

			int LastUpdateByIndex = reader.GetOrdinal("LastUpdateBy");
			if (!reader.IsDBNull(LastUpdateByIndex)) 
			{
				standardCRMDefault.LastUpdateBy = reader.GetString(LastUpdateByIndex);
			}

			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex)) 
			{
				standardCRMDefault.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			}

			int LCLIndex = reader.GetOrdinal("LCL");
			if (!reader.IsDBNull(LCLIndex)) 
			{
				standardCRMDefault.LCL = reader.GetString(LCLIndex);
			}

			int StandardCRMDefaultIDIndex = reader.GetOrdinal("StandardCRMDefaultID");
			if(!reader.IsDBNull(StandardCRMDefaultIDIndex)) 
			{
				// The key is copied like any other column. When it is null, the object keeps its
				// constructor default for StandardCRMDefaultID.
				standardCRMDefault.StandardCRMDefaultID = reader.GetInt32(StandardCRMDefaultIDIndex);
			}

			int StandardIDIndex = reader.GetOrdinal("StandardID");
			if (!reader.IsDBNull(StandardIDIndex)) 
			{
				standardCRMDefault.StandardID = reader.GetInt32(StandardIDIndex);
			}

			int UCLIndex = reader.GetOrdinal("UCL");
			if (!reader.IsDBNull(UCLIndex)) 
			{
				standardCRMDefault.UCL = reader.GetString(UCLIndex);
			}

			int UnCertifiedValueIndex = reader.GetOrdinal("UnCertifiedValue");
			if (!reader.IsDBNull(UnCertifiedValueIndex)) 
			{
				standardCRMDefault.UnCertifiedValue = reader.GetString(UnCertifiedValueIndex);
			}

			int UnCertifiedValueUnitIDIndex = reader.GetOrdinal("UnCertifiedValueUnitID");
			if (!reader.IsDBNull(UnCertifiedValueUnitIDIndex)) 
			{
				standardCRMDefault.UnCertifiedValueUnitID = reader.GetInt32(UnCertifiedValueUnitIDIndex);
			}

			// The column is looked up with this exact spelling, PrecissionType, so the result set
			// must use the same name.
			int PrecissionTypeIndex = reader.GetOrdinal("PrecissionType");
			if (!reader.IsDBNull(PrecissionTypeIndex)) 
			{
				standardCRMDefault.PrecissionType = reader.GetString(PrecissionTypeIndex);
			}

			int CertifiedCountIndex = reader.GetOrdinal("CertifiedCount");
			if (!reader.IsDBNull(CertifiedCountIndex)) 
			{
				standardCRMDefault.CertifiedCount = reader.GetInt32(CertifiedCountIndex);
			}

			int STDErrorIndex = reader.GetOrdinal("STDError");
			if (!reader.IsDBNull(STDErrorIndex)) 
			{
				standardCRMDefault.STDError = reader.GetString(STDErrorIndex);
			}

			int TestMethodRIndex = reader.GetOrdinal("TestMethodR");
			if (!reader.IsDBNull(TestMethodRIndex)) 
			{
				standardCRMDefault.TestMethodR = reader.GetString(TestMethodRIndex);
			}

			int RepeatabilityIndex = reader.GetOrdinal("Repeatability");
			if (!reader.IsDBNull(RepeatabilityIndex)) 
			{
				standardCRMDefault.Repeatability = reader.GetString(RepeatabilityIndex);
			}

			int PTRIndex = reader.GetOrdinal("PTR");
			if (!reader.IsDBNull(PTRIndex)) 
			{
				standardCRMDefault.PTR = reader.GetString(PTRIndex);
			}

			int TPIIndex = reader.GetOrdinal("TPI");
			if (!reader.IsDBNull(TPIIndex)) 
			{
				standardCRMDefault.TPI = reader.GetString(TPIIndex);
			}

			int ADIndex = reader.GetOrdinal("AD");
			if (!reader.IsDBNull(ADIndex)) 
			{
				standardCRMDefault.AD = reader.GetString(ADIndex);
			}

			int PrecisionPerformanceIndex = reader.GetOrdinal("PrecisionPerformance");
			if (!reader.IsDBNull(PrecisionPerformanceIndex)) 
			{
				standardCRMDefault.PrecisionPerformance = reader.GetString(PrecisionPerformanceIndex);
			}

			int NormalityAssessmentIndex = reader.GetOrdinal("NormalityAssessment");
			if (!reader.IsDBNull(NormalityAssessmentIndex)) 
			{
				standardCRMDefault.NormalityAssessment = reader.GetString(NormalityAssessmentIndex);
			}

			// An object is returned even when every column was null; in that case this method has
			// set no property at all.
			return standardCRMDefault;
		}
		#endregion
    }
}
