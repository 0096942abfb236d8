/*
 * Reads all StandardCRM records through a stored procedure that takes no parameters and turns each
 * result row into a StandardCRM entity. The selection factory builds the command and ignores its
 * NullableIdentity argument. Each row's reader then goes to the domain object factory's Construct.
 * Neither class keeps any state, so one instance of each can serve any number of calls. The
 * command has no parameters, so the name mapper has nothing to translate and rejects every name it
 * is given.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#region Factory
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Maps one result row onto a new StandardCRM. Each column is found by name, so column order in
	/// the result set does not matter. Every named column must still be present, because GetOrdinal
	/// throws when the result set lacks a name.
	/// </summary>
	internal class GetAllFromStandardCRMFactory : IDomainObjectFactory<StandardCRM>
	{
		public StandardCRM Construct(IDataReader reader)
		{
			StandardCRM standardCRM = new StandardCRM();
			// Ordinals are looked up again on every call, once per row. A DBNull value skips the
			// assignment and leaves the property at the value the new StandardCRM starts with.
			// Text columns such as this one are read with GetString and stay strings on the
			// entity.
			int ordCertifiedSTDDEV = reader.GetOrdinal("CertifiedSTDDEV");
			if( !reader.IsDBNull(ordCertifiedSTDDEV) )
				standardCRM.CertifiedSTDDEV = reader.GetString(ordCertifiedSTDDEV);
			int ordCertifiedValue = reader.GetOrdinal("CertifiedValue");
			if( !reader.IsDBNull(ordCertifiedValue) )
				standardCRM.CertifiedValue = reader.GetString(ordCertifiedValue);
			// Unit IDs, counts and IDs are read with GetInt32, so these columns must come back as
			// 32-bit integers. The typed getter does no conversion.
			int ordCertifiedValueUnitID = reader.GetOrdinal("CertifiedValueUnitID");
			if( !reader.IsDBNull(ordCertifiedValueUnitID) && !reader.IsDBNull(ordCertifiedValueUnitID) )
				standardCRM.CertifiedValueUnitID = reader.GetInt32(ordCertifiedValueUnitID);
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if( !reader.IsDBNull(ordCreatedBy) )
				standardCRM.CreatedBy = reader.GetString(ordCreatedBy);
			// CreatedOn and LastUpdatedOn are read with GetDateTime and need a date-time column.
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
			// LocationID is the last column read. This factory reads no Level or OXIDEFACTOR
			// column, so the stored procedure does not have to return them.
			int ordLocationID = reader.GetOrdinal("LocationID");
			if( !reader.IsDBNull(ordLocationID) )
				standardCRM.LocationID = reader.GetInt32(ordLocationID);

			return standardCRM;
		}       
	}        
}
#endregion

#region Selection
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromStandardCRMSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// The nullableIdentity argument is never touched, so passing null does not throw here. The
		/// command is a bare stored-procedure call with no parameters added.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromStandardCRM");			
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{						
			// The command has no parameters, so every name is rejected. The resource message is
			// formatted with the current culture and an empty argument list, and dbParameter
			// becomes the exception's ParamName.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] { }), dbParameter);            
		}
	}
}
#endregion
