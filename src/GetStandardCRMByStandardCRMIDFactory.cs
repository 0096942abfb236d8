/*
 * Turns the current row of a data reader into a StandardCRM entity for the single-record lookup by
 * StandardCRMID. Construct looks up each column by name and skips any column that holds a database
 * null, so that property keeps the value a new StandardCRM starts with; the remaining columns are
 * read with typed getters. The reader is not advanced here, so the caller must already have it on
 * a row. Columns are matched by name, so their order in the result set does not matter, but every
 * named column has to be present.
 */
using System.Text;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// FindOne in StandardCRMRepository.GetStandardCRMByStandardCRMID receives this class together
	/// with GetStandardCRMByStandardCRMIDSelectionFactory, which builds the command whose result is
	/// read here.
	/// </summary>
	internal sealed class GetStandardCRMByStandardCRMIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.StandardCRM>
	{
		#region IDomainObjectFactory<StandardCRM> Members

		public BraveNor.LIMS.DAL.BusinessEntities.StandardCRM Construct(IDataReader reader)
		{
			var standardCRM = new BraveNor.LIMS.DAL.BusinessEntities.StandardCRM();
			// One ordinal variable is reused for every column, and each block looks the position
			// up again by name before testing for null.
			int ordinal;
		            
		    // GetOrdinal throws IndexOutOfRangeException when the result set has no column of that
		    // name. Renaming or dropping a column in the stored procedure therefore makes this
		    // method throw rather than leave the property empty.
		    ordinal = reader.GetOrdinal("CertifiedSTDDEV");
		    if (!reader.IsDBNull(ordinal))
		    {
		         // CertifiedValue, DetectionLimit, LCL, MeanValue, STDDEV, UCL and the other text
		         // columns are read with GetString, not as numbers, so they reach the entity as
		         // text.
		         standardCRM.CertifiedSTDDEV = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("CertifiedValue");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.CertifiedValue = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("CertifiedValueUnitID");
		    if (!reader.IsDBNull(ordinal))
		    {
		        if (!reader.IsDBNull(ordinal))
		        {
		            // Unit identifiers and counts are read as 32-bit integers. A null column
		            // leaves the property as a new StandardCRM has it rather than setting zero.
		            standardCRM.CertifiedValueUnitID = reader.GetInt32(ordinal);
		        }
		    }
		            
		    ordinal = reader.GetOrdinal("CreatedBy");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.CreatedBy = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("CreatedOn");
		    if (!reader.IsDBNull(ordinal))
		    {
		        if (!reader.IsDBNull(ordinal))
		        {
		            standardCRM.CreatedOn = reader.GetDateTime(ordinal);
		        }
		    }
		            
		    ordinal = reader.GetOrdinal("DetectionLimit");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.DetectionLimit = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("DigestCode");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.DigestCode = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("ElementSymbol");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.ElementSymbol = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("LastUpdateBy");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.LastUpdateBy = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("LastUpdatedOn");
		    if (!reader.IsDBNull(ordinal))
		    {
		        if (!reader.IsDBNull(ordinal))
		        {
		            standardCRM.LastUpdatedOn = reader.GetDateTime(ordinal);
		        }
		    }
		            
		    ordinal = reader.GetOrdinal("LCL");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.LCL = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("MeanValue");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.MeanValue = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("NominalValue");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.NominalValue = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("NominalValueUnit");
		    if (!reader.IsDBNull(ordinal))
		    {
		        if (!reader.IsDBNull(ordinal))
		        {
		            standardCRM.NominalValueUnit = reader.GetInt32(ordinal);
		        }
		    }
		            
		    ordinal = reader.GetOrdinal("NoOfDets");
		    if (!reader.IsDBNull(ordinal))
		    {
		        if (!reader.IsDBNull(ordinal))
		        {
		            standardCRM.NoOfDets = reader.GetInt32(ordinal);
		        }
		    }
		            
		    ordinal = reader.GetOrdinal("ResultIncrement");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.ResultIncrement = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("SignificantFigure");
		    if (!reader.IsDBNull(ordinal))
		    {
		        if (!reader.IsDBNull(ordinal))
		        {
		            standardCRM.SignificantFigure = reader.GetInt32(ordinal);
		        }
		    }
		            
		    // StandardCRMID is the key the lookup was made by, yet it is copied from the row like
		    // any other column. A null here would leave the entity without its key.
		    ordinal = reader.GetOrdinal("StandardCRMID");
		    if (!reader.IsDBNull(ordinal))
		    {
		        standardCRM.StandardCRMID = reader.GetInt32(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("StandardID");
		    if (!reader.IsDBNull(ordinal))
		    {
		        standardCRM.StandardID = reader.GetInt32(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("STDDEV");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.STDDEV = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("UCL");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.UCL = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("UnCertifiedValue");
		    if (!reader.IsDBNull(ordinal))
		    {
		         standardCRM.UnCertifiedValue = reader.GetString(ordinal);
		    }
		            
		    ordinal = reader.GetOrdinal("UnCertifiedValueUnitID");
		    if (!reader.IsDBNull(ordinal))
		    {
		        if (!reader.IsDBNull(ordinal))
		        {
		            standardCRM.UnCertifiedValueUnitID = reader.GetInt32(ordinal);
		        }
		    }
		            
		    ordinal = reader.GetOrdinal("UnitID");
		    if (!reader.IsDBNull(ordinal))
		    {
		        if (!reader.IsDBNull(ordinal))
		        {
		            standardCRM.UnitID = reader.GetInt32(ordinal);
		        }
		    }
		            
		    ordinal = reader.GetOrdinal("LocationID");
		    if (!reader.IsDBNull(ordinal))
		    {
		        standardCRM.LocationID = reader.GetInt32(ordinal);
		    }
		            
		    // The entity is returned even when every column was null, so this method itself never
		    // returns null.
		    return standardCRM;
		}
		        
		#endregion
	}
}
