/*
 * Turns one row of a StandardCRM search result into a StandardCRM entity. Besides the columns the
 * other StandardCRM factories read, it reads RCount into the entity, so every row of the search
 * must carry that column. It reads neither Level nor OXIDEFACTOR. It holds no state, so one
 * instance can map any number of rows, one Construct call per row.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#region Factory
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetStandardCRMSearchFactory : IDomainObjectFactory<StandardCRM>
	{
		public StandardCRM Construct(IDataReader reader)
		{
			StandardCRM standardCRM = new StandardCRM();
			// RCount is read first, as a 32-bit integer. If the search returns no RCount column,
			// GetOrdinal throws before any other property is set.
			int ordRCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordRCount))
				standardCRM.RCount = reader.GetInt32(ordRCount);
			// Each remaining column is found by name on every call and assigned only when it is
			// not DBNull. A null value leaves the property at the fresh StandardCRM's starting
			// value instead of throwing from GetString.
			int ordCertifiedSTDDEV = reader.GetOrdinal("CertifiedSTDDEV");
			if (!reader.IsDBNull(ordCertifiedSTDDEV))
				standardCRM.CertifiedSTDDEV = reader.GetString(ordCertifiedSTDDEV);
			int ordCertifiedValue = reader.GetOrdinal("CertifiedValue");
			if (!reader.IsDBNull(ordCertifiedValue))
				standardCRM.CertifiedValue = reader.GetString(ordCertifiedValue);
			int ordCertifiedValueUnitID = reader.GetOrdinal("CertifiedValueUnitID");
			if (!reader.IsDBNull(ordCertifiedValueUnitID) && !reader.IsDBNull(ordCertifiedValueUnitID))
				standardCRM.CertifiedValueUnitID = reader.GetInt32(ordCertifiedValueUnitID);
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
				standardCRM.CreatedBy = reader.GetString(ordCreatedBy);
			// Dates use GetDateTime, and integer IDs and counts use GetInt32. The typed getters
			// expect matching column types, and no conversion is done here.
			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn) && !reader.IsDBNull(ordCreatedOn))
				standardCRM.CreatedOn = reader.GetDateTime(ordCreatedOn);
			int ordDetectionLimit = reader.GetOrdinal("DetectionLimit");
			if (!reader.IsDBNull(ordDetectionLimit))
				standardCRM.DetectionLimit = reader.GetString(ordDetectionLimit);
			int ordDigestCode = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(ordDigestCode))
				standardCRM.DigestCode = reader.GetString(ordDigestCode);
			int ordElementSymbol = reader.GetOrdinal("ElementSymbol");
			if (!reader.IsDBNull(ordElementSymbol))
				standardCRM.ElementSymbol = reader.GetString(ordElementSymbol);
			int ordLastUpdateBy = reader.GetOrdinal("LastUpdateBy");
			if (!reader.IsDBNull(ordLastUpdateBy))
				standardCRM.LastUpdateBy = reader.GetString(ordLastUpdateBy);
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn) && !reader.IsDBNull(ordLastUpdatedOn))
				standardCRM.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			int ordLCL = reader.GetOrdinal("LCL");
			if (!reader.IsDBNull(ordLCL))
				standardCRM.LCL = reader.GetString(ordLCL);
			int ordMeanValue = reader.GetOrdinal("MeanValue");
			if (!reader.IsDBNull(ordMeanValue))
				standardCRM.MeanValue = reader.GetString(ordMeanValue);
			int ordNominalValue = reader.GetOrdinal("NominalValue");
			if (!reader.IsDBNull(ordNominalValue))
				standardCRM.NominalValue = reader.GetString(ordNominalValue);
			int ordNominalValueUnit = reader.GetOrdinal("NominalValueUnit");
			if (!reader.IsDBNull(ordNominalValueUnit) && !reader.IsDBNull(ordNominalValueUnit))
				standardCRM.NominalValueUnit = reader.GetInt32(ordNominalValueUnit);
			int ordNoOfDets = reader.GetOrdinal("NoOfDets");
			if (!reader.IsDBNull(ordNoOfDets) && !reader.IsDBNull(ordNoOfDets))
				standardCRM.NoOfDets = reader.GetInt32(ordNoOfDets);
			int ordResultIncrement = reader.GetOrdinal("ResultIncrement");
			if (!reader.IsDBNull(ordResultIncrement))
				standardCRM.ResultIncrement = reader.GetString(ordResultIncrement);
			int ordSignificantFigure = reader.GetOrdinal("SignificantFigure");
			if (!reader.IsDBNull(ordSignificantFigure) && !reader.IsDBNull(ordSignificantFigure))
				standardCRM.SignificantFigure = reader.GetInt32(ordSignificantFigure);
			// StandardCRMID and StandardID are read as integers here, whereas the digest lookups
			// send the standard ID as a string parameter.
			int ordStandardCRMID = reader.GetOrdinal("StandardCRMID");
			if (!reader.IsDBNull(ordStandardCRMID))
				standardCRM.StandardCRMID = reader.GetInt32(ordStandardCRMID);
			int ordStandardID = reader.GetOrdinal("StandardID");
			if (!reader.IsDBNull(ordStandardID))
				standardCRM.StandardID = reader.GetInt32(ordStandardID);
			int ordSTDDEV = reader.GetOrdinal("STDDEV");
			if (!reader.IsDBNull(ordSTDDEV))
				standardCRM.STDDEV = reader.GetString(ordSTDDEV);
			int ordUCL = reader.GetOrdinal("UCL");
			if (!reader.IsDBNull(ordUCL))
				standardCRM.UCL = reader.GetString(ordUCL);
			int ordUnCertifiedValue = reader.GetOrdinal("UnCertifiedValue");
			if (!reader.IsDBNull(ordUnCertifiedValue))
				standardCRM.UnCertifiedValue = reader.GetString(ordUnCertifiedValue);
			int ordUnCertifiedValueUnitID = reader.GetOrdinal("UnCertifiedValueUnitID");
			if (!reader.IsDBNull(ordUnCertifiedValueUnitID) && !reader.IsDBNull(ordUnCertifiedValueUnitID))
				standardCRM.UnCertifiedValueUnitID = reader.GetInt32(ordUnCertifiedValueUnitID);
			int ordUnitID = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(ordUnitID) && !reader.IsDBNull(ordUnitID))
				standardCRM.UnitID = reader.GetInt32(ordUnitID);
			// LocationID is the last column read. Search results need not include Level or
			// OXIDEFACTOR, because this factory never asks for them.
			int ordLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordLocationID))
				standardCRM.LocationID = reader.GetInt32(ordLocationID);

			// Construct only reads the row the reader is already on. It never calls Read, so
			// moving to the next row is up to the caller.
			return standardCRM;
		}
	}
}
#endregion
