/*
 * Holds two lookups of StandardCRM records. The first builds a call to the GetStandardCRMByElement
 * stored procedure from an identity's Element and LocationID. The second is a full set for the
 * GetStandardCRMByDigestByStandardID procedure: an identity object carries the digest code,
 * standard ID and location as strings, its selection factory turns them into three string
 * parameters, and its domain object factory maps each returned row, Level included, onto a
 * StandardCRM. Each selection factory is also a name mapper, translating a stored-procedure
 * parameter name back to an identity property name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#region Generic

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetStandardCRMByElementSelectionFactory : ISelectionFactory<GetStandardCRMByElementIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Element is declared to the database as String and LocationID as Int32. The digest lookup
		/// further down sends its location as a String parameter instead.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetStandardCRMByElementIdentity domainObject)
		{
			DbCommand dbCommand;

			dbCommand = db.GetStoredProcCommand("GetStandardCRMByElement");
			db.AddInParameter(dbCommand, "element", DbType.String,  domainObject.Element);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32,  domainObject.LocationID);

			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Known names come back exactly as given, lower-case first letter included. The digest
			// mapper further down capitalises its names instead. The switch is case-sensitive, so
			// a name such as "Element" or "LocationID" falls to the default case. That case throws
			// an ArgumentException whose message is the unknown name.
			switch (dbParameter)
			{
				case "element":
					return "element";
				case "locationID":
					return "locationID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
#endregion

#region Factory
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Uses the same by-name column mapping as the other StandardCRM factories here, plus one extra
	/// integer column, Level. GetOrdinal throws if the result set lacks any named column, so the
	/// stored procedure must return all of them, Level included.
	/// </summary>
	internal class GetStandardCRMByDigestByStandardIDFactory : IDomainObjectFactory<StandardCRM>
	{
		public StandardCRM Construct(IDataReader reader)
		{
			StandardCRM standardCRM = new StandardCRM();
			// Each column is tested for DBNull before it is read. A null leaves the property at
			// the value the new StandardCRM starts with, rather than throwing from GetString or
			// GetInt32.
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
			// Level is read with GetInt32, so the column must hold a 32-bit integer for every
			// non-null row.
			int ordLevel = reader.GetOrdinal("Level");
			if( !reader.IsDBNull(ordLevel) && !reader.IsDBNull(ordLevel) )
				standardCRM.Level = reader.GetInt32(ordLevel);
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
	/// Carries the three search values of the digest lookup. All three are strings, the standard ID
	/// and location included. The constructor stores them without checks or parsing, and the
	/// locationIDs argument ends up in LocationID.
	/// </summary>
	internal class GetStandardCRMByDigestByStandardIDIdentity
	{
		public GetStandardCRMByDigestByStandardIDIdentity(
			string digestcode, 
			string standardID, 
			string locationIDs)
		{
			this.Digestcode = digestcode;
			this.StandardID = standardID;
			this.LocationID = locationIDs;
		}

		public string Digestcode { get; set; }
		public string StandardID { get; set; }
		public string LocationID { get; set; }
	}
}
#endregion

#region Selection
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetStandardCRMByDigestByStandardIDSelectionFactory : ISelectionFactory<GetStandardCRMByDigestByStandardIDIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetStandardCRMByDigestByStandardIDIdentity domainObject)
		{
			DbCommand dbCommand;

			// All three parameters are typed DbType.String, so the standard ID and location reach
			// the procedure as text. No numeric conversion happens here.
			dbCommand = db.GetStoredProcCommand("GetStandardCRMByDigestByStandardID");
			db.AddInParameter(dbCommand, "digestcode", DbType.String, domainObject.Digestcode);
			db.AddInParameter(dbCommand, "standardID", DbType.String, domainObject.StandardID);
			db.AddInParameter(dbCommand, "locationID", DbType.String, domainObject.LocationID);

			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Translates each parameter name to the identity property with a capital first letter;
			// for example, "digestcode" gives "Digestcode". Matching is case-sensitive, and any
			// other name throws an ArgumentException whose message is the unknown name.
			switch (dbParameter)
			{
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
