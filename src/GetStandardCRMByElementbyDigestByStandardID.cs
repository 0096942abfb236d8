/*
 * Looks up StandardCRM records by element symbol, digest code, standard ID and location. The
 * identity object holds those four values as strings. The selection factory passes them as four
 * string parameters to the GetStandardCRMByElementbyDigestByStandardID stored procedure, and each
 * returned row goes to the domain object factory. That factory maps the same columns as the
 * digest-only lookup plus OXIDEFACTOR, which it parses from text into a double. The name mapper
 * translates a parameter name back to the matching identity property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#region Factory
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Resolves each column by name on every row and skips DBNull values, so a null column leaves
	/// the property at the new StandardCRM's starting value. A column absent from the result set
	/// makes GetOrdinal throw before the entity is returned.
	/// </summary>
	internal class GetStandardCRMByElementbyDigestByStandardIDFactory : IDomainObjectFactory<StandardCRM>
	{
		public StandardCRM Construct(IDataReader reader)
		{
			StandardCRM standardCRM = new StandardCRM();
			int ordCertifiedSTDDEV = reader.GetOrdinal("CertifiedSTDDEV");
			if( !reader.IsDBNull(ordCertifiedSTDDEV) )
				standardCRM.CertifiedSTDDEV = reader.GetString(ordCertifiedSTDDEV);
			int ordCertifiedValue = reader.GetOrdinal("CertifiedValue");
			if( !reader.IsDBNull(ordCertifiedValue) )
				standardCRM.CertifiedValue = reader.GetString(ordCertifiedValue);
			int ordCertifiedValueUnitID = reader.GetOrdinal("CertifiedValueUnitID");
			if( !reader.IsDBNull(ordCertifiedValueUnitID) && !reader.IsDBNull(ordCertifiedValueUnitID) )
				standardCRM.CertifiedValueUnitID = reader.GetInt32(ordCertifiedValueUnitID);
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if( !reader.IsDBNull(ordCreatedBy) )
				standardCRM.CreatedBy = reader.GetString(ordCreatedBy);
			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if( !reader.IsDBNull(ordCreatedOn) && !reader.IsDBNull(ordCreatedOn) )
				standardCRM.CreatedOn = reader.GetDateTime(ordCreatedOn);
			int ordDetectionLimit = reader.GetOrdinal("DetectionLimit");
			if( !reader.IsDBNull(ordDetectionLimit) )
				standardCRM.DetectionLimit = reader.GetString(ordDetectionLimit);
			int ordDigestCode = reader.GetOrdinal("DigestCode");
			if( !reader.IsDBNull(ordDigestCode) )
				standardCRM.DigestCode = reader.GetString(ordDigestCode);
			int ordElementSymbol = reader.GetOrdinal("ElementSymbol");
			if( !reader.IsDBNull(ordElementSymbol) )
				standardCRM.ElementSymbol = reader.GetString(ordElementSymbol);
			int ordLastUpdateBy = reader.GetOrdinal("LastUpdateBy");
			if( !reader.IsDBNull(ordLastUpdateBy) )
				standardCRM.LastUpdateBy = reader.GetString(ordLastUpdateBy);
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if( !reader.IsDBNull(ordLastUpdatedOn) && !reader.IsDBNull(ordLastUpdatedOn) )
				standardCRM.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			int ordLCL = reader.GetOrdinal("LCL");
			if( !reader.IsDBNull(ordLCL) )
				standardCRM.LCL = reader.GetString(ordLCL);
			int ordMeanValue = reader.GetOrdinal("MeanValue");
			if( !reader.IsDBNull(ordMeanValue) )
				standardCRM.MeanValue = reader.GetString(ordMeanValue);
			int ordNominalValue = reader.GetOrdinal("NominalValue");
			if( !reader.IsDBNull(ordNominalValue) )
				standardCRM.NominalValue = reader.GetString(ordNominalValue);
			int ordNominalValueUnit = reader.GetOrdinal("NominalValueUnit");
			if( !reader.IsDBNull(ordNominalValueUnit) && !reader.IsDBNull(ordNominalValueUnit) )
				standardCRM.NominalValueUnit = reader.GetInt32(ordNominalValueUnit);
			int ordNoOfDets = reader.GetOrdinal("NoOfDets");
			if( !reader.IsDBNull(ordNoOfDets) && !reader.IsDBNull(ordNoOfDets) )
				standardCRM.NoOfDets = reader.GetInt32(ordNoOfDets);
			int ordResultIncrement = reader.GetOrdinal("ResultIncrement");
			if( !reader.IsDBNull(ordResultIncrement) )
				standardCRM.ResultIncrement = reader.GetString(ordResultIncrement);
			// SignificantFigure and the other count and ID columns use GetInt32, so the procedure
			// must return them as 32-bit integers. MeanValue, LCL, UCL and the deviation columns
			// are read with GetString and kept as text.
			int ordSignificantFigure = reader.GetOrdinal("SignificantFigure");
			if( !reader.IsDBNull(ordSignificantFigure) && !reader.IsDBNull(ordSignificantFigure) )
				standardCRM.SignificantFigure = reader.GetInt32(ordSignificantFigure);
			int ordStandardCRMID = reader.GetOrdinal("StandardCRMID");
			if( !reader.IsDBNull(ordStandardCRMID) )
				standardCRM.StandardCRMID = reader.GetInt32(ordStandardCRMID);
			int ordStandardID = reader.GetOrdinal("StandardID");
			if( !reader.IsDBNull(ordStandardID) )
				standardCRM.StandardID = reader.GetInt32(ordStandardID);
			int ordSTDDEV = reader.GetOrdinal("STDDEV");
			if( !reader.IsDBNull(ordSTDDEV) )
				standardCRM.STDDEV = reader.GetString(ordSTDDEV);
			int ordUCL = reader.GetOrdinal("UCL");
			if( !reader.IsDBNull(ordUCL) )
				standardCRM.UCL = reader.GetString(ordUCL);
			int ordUnCertifiedValue = reader.GetOrdinal("UnCertifiedValue");
			if( !reader.IsDBNull(ordUnCertifiedValue) )
				standardCRM.UnCertifiedValue = reader.GetString(ordUnCertifiedValue);
			int ordUnCertifiedValueUnitID = reader.GetOrdinal("UnCertifiedValueUnitID");
			if( !reader.IsDBNull(ordUnCertifiedValueUnitID) && !reader.IsDBNull(ordUnCertifiedValueUnitID) )
				standardCRM.UnCertifiedValueUnitID = reader.GetInt32(ordUnCertifiedValueUnitID);
			int ordUnitID = reader.GetOrdinal("UnitID");
			if( !reader.IsDBNull(ordUnitID) && !reader.IsDBNull(ordUnitID) )
				standardCRM.UnitID = reader.GetInt32(ordUnitID);
			// Level is read before OXIDEFACTOR. Both columns must exist in every result set this
			// factory reads.
			int ordLevel = reader.GetOrdinal("Level");
			if( !reader.IsDBNull(ordLevel) && !reader.IsDBNull(ordLevel) )
				standardCRM.Level = reader.GetInt32(ordLevel);
			int ordOXIDEFACTOR = reader.GetOrdinal("OXIDEFACTOR");
			if( !reader.IsDBNull(ordOXIDEFACTOR) )
				standardCRM.OxideFactor = Convert.ToDouble(reader.GetString(ordOXIDEFACTOR));
			int ordLocationID = reader.GetOrdinal("LocationID");
			if( !reader.IsDBNull(ordLocationID) )
				standardCRM.LocationID = reader.GetInt32(ordLocationID);

			return standardCRM;
		}       
	}
}
#endregion

#region Identity
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Holds the four lookup values as plain strings. The constructor copies them without checks,
	/// and the locationIDs argument is stored in LocationID.
	/// </summary>
	internal class GetStandardCRMByElementbyDigestByStandardIDIdentity
	{
		public GetStandardCRMByElementbyDigestByStandardIDIdentity(
			string elementSymbol, 
			string digestcode, 
			string standardID, 
			string locationIDs)
		{
			this.ElementSymbol = elementSymbol;
			this.Digestcode = digestcode;
			this.StandardID = standardID;
			this.LocationID = locationIDs;
		}

		public string ElementSymbol { get; set; }
		public string Digestcode { get; set; }
		public string StandardID { get; set; }
		public string LocationID { get; set; }
	}
}
#endregion

#region Selection
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetStandardCRMByElementbyDigestByStandardIDSelectionFactory : ISelectionFactory<GetStandardCRMByElementbyDigestByStandardIDIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetStandardCRMByElementbyDigestByStandardIDIdentity domainObject)
		{
			DbCommand dbCommand;

			// Parameters are added as element, digest, standard and location, each typed
			// DbType.String. The mapper below uses the same four names, so a rename here has to be
			// repeated there.
			dbCommand = db.GetStoredProcCommand("GetStandardCRMByElementbyDigestByStandardID");
			db.AddInParameter(dbCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol);
			db.AddInParameter(dbCommand, "digestcode", DbType.String, domainObject.Digestcode);
			db.AddInParameter(dbCommand, "standardID", DbType.String, domainObject.StandardID);
			db.AddInParameter(dbCommand, "locationID", DbType.String, domainObject.LocationID);

			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This switch is case-sensitive. Each known parameter name maps to the property with a
			// capital first letter; for example, "elementSymbol" gives "ElementSymbol". Any other
			// name throws an ArgumentException with the name as its message.
			switch (dbParameter)
			{
				case "elementSymbol":
					return "ElementSymbol";
				case "digestcode":
					return "Digestcode";
				case "standardID":
					return "StandardID";
				case "locationID":
					return "LocationID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}

#endregion
