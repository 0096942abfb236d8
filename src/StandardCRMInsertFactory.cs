/*
 * Builds the insert command for a StandardCRM, reads the generated ID back into the entity, and
 * translates procedure parameter names into entity property names. ConstructInsertCommand adds one
 * input parameter per stored property plus an output parameter for the new key. SetNewID reads
 * that output parameter, which holds a value only once the command has executed.
 * StandardCRMRepository.Add passes this factory to the inherited Add and, on a SqlException, to
 * HandleSqlException, where MapDbParameterToBusinessEntityProperty turns a name such as "lCL" into
 * "LCL" for RepositoryValidationException.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class StandardCRMInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.StandardCRM>
	{
		#region IInsertFactory<StandardCRM> Members

		/// <summary>
		/// Each property tested for null goes through the same two-way choice. A null value adds
		/// the parameter by name and type through the overload without a value; otherwise the value
		/// is attached. The parameter is added either way, so the command always carries the full
		/// set of names.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.StandardCRM standardCRM)
		{
			DbCommand insertCommand = db.GetStoredProcCommand("InsertStandardCRM");
			
			if (standardCRM.CertifiedSTDDEV == null)
		    {
		        db.AddInParameter(insertCommand, "certifiedSTDDEV", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "certifiedSTDDEV", DbType.String, standardCRM.CertifiedSTDDEV);
		    }
		            
			if (standardCRM.CertifiedValue == null)
		    {
		        db.AddInParameter(insertCommand, "certifiedValue", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "certifiedValue", DbType.String, standardCRM.CertifiedValue);
		    }
		            
			// CertifiedValueUnitID, like the other Int32 and DateTime properties tested below, can
			// hold null, so it takes the same branch as the strings.
			if (standardCRM.CertifiedValueUnitID == null)
		    {
		        db.AddInParameter(insertCommand, "certifiedValueUnitID", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "certifiedValueUnitID", DbType.Int32, standardCRM.CertifiedValueUnitID);
		    }
		            
			if (standardCRM.CreatedBy == null)
		    {
		        db.AddInParameter(insertCommand, "createdBy", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "createdBy", DbType.String, standardCRM.CreatedBy);
		    }
		            
			// CreatedOn and LastUpdatedOn come from the caller's entity, and nothing here fills
			// them with the current time.
			if (standardCRM.CreatedOn == null)
		    {
		        db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, standardCRM.CreatedOn);
		    }
		            
			if (standardCRM.DetectionLimit == null)
		    {
		        db.AddInParameter(insertCommand, "detectionLimit", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "detectionLimit", DbType.String, standardCRM.DetectionLimit);
		    }
		            
			if (standardCRM.DigestCode == null)
		    {
		        db.AddInParameter(insertCommand, "digestCode", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "digestCode", DbType.String, standardCRM.DigestCode);
		    }
		            
			if (standardCRM.ElementSymbol == null)
		    {
		        db.AddInParameter(insertCommand, "elementSymbol", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "elementSymbol", DbType.String, standardCRM.ElementSymbol);
		    }
		            
			if (standardCRM.LastUpdateBy == null)
		    {
		        db.AddInParameter(insertCommand, "lastUpdateBy", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "lastUpdateBy", DbType.String, standardCRM.LastUpdateBy);
		    }
		            
			if (standardCRM.LastUpdatedOn == null)
		    {
		        db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, standardCRM.LastUpdatedOn);
		    }
		            
			if (standardCRM.LCL == null)
		    {
		        // Parameter names are the property names with the first letter lowered, so LCL
		        // becomes lCL and STDDEV becomes sTDDEV. The mapper below reverses exactly this.
		        db.AddInParameter(insertCommand, "lCL", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "lCL", DbType.String, standardCRM.LCL);
		    }
		            
			if (standardCRM.MeanValue == null)
		    {
		        db.AddInParameter(insertCommand, "meanValue", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "meanValue", DbType.String, standardCRM.MeanValue);
		    }
		            
			if (standardCRM.NominalValue == null)
		    {
		        db.AddInParameter(insertCommand, "nominalValue", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "nominalValue", DbType.String, standardCRM.NominalValue);
		    }
		            
			if (standardCRM.NominalValueUnit == null)
		    {
		        db.AddInParameter(insertCommand, "nominalValueUnit", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "nominalValueUnit", DbType.Int32, standardCRM.NominalValueUnit);
		    }
		            
			// NoOfDets, SignificantFigure and the unit fields are sent as Int32, matching the
			// GetInt32 reads in GetStandardCRMByStandardCRMIDFactory.
			if (standardCRM.NoOfDets == null)
		    {
		        db.AddInParameter(insertCommand, "noOfDets", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "noOfDets", DbType.Int32, standardCRM.NoOfDets);
		    }
		            
			if (standardCRM.ResultIncrement == null)
		    {
		        db.AddInParameter(insertCommand, "resultIncrement", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "resultIncrement", DbType.String, standardCRM.ResultIncrement);
		    }
		            
			if (standardCRM.SignificantFigure == null)
		    {
		        db.AddInParameter(insertCommand, "significantFigure", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "significantFigure", DbType.Int32, standardCRM.SignificantFigure);
		    }
		            
		    // standardCRMID is the only output parameter. The procedure writes the new key into
		    // it, and SetNewID reads it back by the same name.
		    db.AddOutParameter(insertCommand, "standardCRMID", DbType.Int32, standardCRM.StandardCRMID);
		    // standardID is attached directly, with no null branch.
		    db.AddInParameter(insertCommand, "standardID", DbType.Int32, standardCRM.StandardID);
		            
			if (standardCRM.STDDEV == null)
		    {
		        db.AddInParameter(insertCommand, "sTDDEV", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "sTDDEV", DbType.String, standardCRM.STDDEV);
		    }
		            
			if (standardCRM.UCL == null)
		    {
		        db.AddInParameter(insertCommand, "uCL", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "uCL", DbType.String, standardCRM.UCL);
		    }
		            
			if (standardCRM.UnCertifiedValue == null)
		    {
		        db.AddInParameter(insertCommand, "unCertifiedValue", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "unCertifiedValue", DbType.String, standardCRM.UnCertifiedValue);
		    }
		            
			if (standardCRM.UnCertifiedValueUnitID == null)
		    {
		        db.AddInParameter(insertCommand, "unCertifiedValueUnitID", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "unCertifiedValueUnitID", DbType.Int32, standardCRM.UnCertifiedValueUnitID);
		    }
		            
			if (standardCRM.UnitID == null)
		    {
		        db.AddInParameter(insertCommand, "unitID", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "unitID", DbType.Int32, standardCRM.UnitID);
		    }
		            
			if (standardCRM.LocationID == null)
		    {
		        db.AddInParameter(insertCommand, "locationID", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(insertCommand, "locationID", DbType.Int32, standardCRM.LocationID);
		    }
		            
			// The command is returned without being executed, and running it and then calling
			// SetNewID is left to the caller.
			return insertCommand;
		}
		        
		/// <summary>
		/// Reads the standardCRMID output parameter and stores it as the entity's StandardCRMID, so
		/// the caller's object gains its new key. The direct (int) unboxing throws
		/// InvalidCastException if the parameter holds DBNull or any non-int value.
		/// </summary>
		public void SetNewID(Database db,DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.StandardCRM standardCRM)
		{
		     var newID = (int)(db.GetParameterValue(command, "standardCRMID"));
		     standardCRM.StandardCRMID = newID;
		}

		#endregion
	
		#region IDbParameterNameToDomainPropertyMapper Members

		/// <summary>
		/// Maps each input parameter name back to its property name, for example
		/// "unCertifiedValueUnitID" to "UnCertifiedValueUnitID". The output parameter standardCRMID
		/// has no case and, like any other unknown name, throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
		 	{
				case "certifiedSTDDEV" : return "CertifiedSTDDEV";
				case "certifiedValue" : return "CertifiedValue";
				case "certifiedValueUnitID" : return "CertifiedValueUnitID";
				case "createdBy" : return "CreatedBy";
				case "createdOn" : return "CreatedOn";
				case "detectionLimit" : return "DetectionLimit";
				case "digestCode" : return "DigestCode";
				case "elementSymbol" : return "ElementSymbol";
				case "lastUpdateBy" : return "LastUpdateBy";
				case "lastUpdatedOn" : return "LastUpdatedOn";
				case "lCL" : return "LCL";
				case "meanValue" : return "MeanValue";
				case "nominalValue" : return "NominalValue";
				case "nominalValueUnit" : return "NominalValueUnit";
				case "noOfDets" : return "NoOfDets";
				case "resultIncrement" : return "ResultIncrement";
				case "significantFigure" : return "SignificantFigure";
				case "standardID" : return "StandardID";
				case "sTDDEV" : return "STDDEV";
				case "uCL" : return "UCL";
				case "unCertifiedValue" : return "UnCertifiedValue";
				case "unCertifiedValueUnitID" : return "UnCertifiedValueUnitID";
				case "unitID" : return "UnitID";
				case "locationID" : return "LocationID";
				// The message comes from GenericResources.InvalidParameterName, formatted with the
				// current culture, and the unknown name is passed as the exception's paramName.
				default : throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,  GenericResources.InvalidParameterName), dbParameter);
			}
		}
		
		#endregion
	}
}
