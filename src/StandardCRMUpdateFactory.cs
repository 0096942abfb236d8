/*
 * Builds the UpdateStandardCRM stored-procedure command from a StandardCRM and maps its parameter
 * names back to StandardCRM property names. ConstructUpdateCommand adds 25 input parameters, one
 * per property. Twenty-three of them go without a value when their property is null, while
 * standardCRMID and standardID are always sent with whatever the entity holds. No output parameter
 * is added and the entity is not modified; running the returned command is left to the caller.
 * MapDbParameterToBusinessEntityProperty has a case for each of the 25 parameter names and throws
 * ArgumentException for any other.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory class for UpdateStandardCRM Update command
	/// </summary>
    internal class StandardCRMUpdateFactory : IUpdateFactory<StandardCRM>, IDbToBusinessEntityNameMapper
    {
		#region Update Factory
		
		/// <summary>
		/// Constructs the update command for updating an StandardCRM instance.
		/// </summary>
		/// <param name="db">An instance of <see cref="Database"/> used for executing the constructed command.</param>
		/// <param name="standardCRM">StandardCRM to be updated.</param>
		/// <returns>A constructed <see cref="DbCommand"/> object for updating the <paramref name="standardCRM"/>".</returns>
        public DbCommand ConstructUpdateCommand(Database db, StandardCRM standardCRM)
        {
            // Only the command is created here; nothing runs until the caller executes it.
            DbCommand updateStandardCRMCommand = db.GetStoredProcCommand("UpdateStandardCRM");

            // Every property except the two IDs is handled this way. The parameter is always added
            // so the procedure receives every argument: without a value when the property is null,
            // and with the property's value otherwise.
            if (standardCRM.CertifiedSTDDEV == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "certifiedSTDDEV", DbType.String);
            }
            else
            {
                // A non-null string, including an empty one, is passed unchanged.
                db.AddInParameter(updateStandardCRMCommand, "certifiedSTDDEV", DbType.String, standardCRM.CertifiedSTDDEV);
            }

            if (standardCRM.CertifiedValue == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "certifiedValue", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "certifiedValue", DbType.String, standardCRM.CertifiedValue);
            }

            if (null == standardCRM.CertifiedValueUnitID)  
            {
				db.AddInParameter(updateStandardCRMCommand, "certifiedValueUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "certifiedValueUnitID", DbType.Int32, standardCRM.CertifiedValueUnitID);
            }

            if (standardCRM.CreatedBy == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "createdBy", DbType.String, standardCRM.CreatedBy);
            }

            if (null == standardCRM.CreatedOn)  
            {
				db.AddInParameter(updateStandardCRMCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "createdOn", DbType.DateTime, standardCRM.CreatedOn);
            }

            // detectionLimit, meanValue, nominalValue, resultIncrement and sTDDEV are sent in this
            // update but not in the StandardCRMDefault insert. Like most values here, they are
            // sent as strings.
            if (standardCRM.DetectionLimit == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "detectionLimit", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "detectionLimit", DbType.String, standardCRM.DetectionLimit);
            }

            if (standardCRM.DigestCode == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "digestCode", DbType.String, standardCRM.DigestCode);
            }

            if (standardCRM.ElementSymbol == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "elementSymbol", DbType.String, standardCRM.ElementSymbol);
            }

            if (standardCRM.LastUpdateBy == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "lastUpdateBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "lastUpdateBy", DbType.String, standardCRM.LastUpdateBy);
            }

            if (null == standardCRM.LastUpdatedOn)  
            {
				db.AddInParameter(updateStandardCRMCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "lastUpdatedOn", DbType.DateTime, standardCRM.LastUpdatedOn);
            }

            if (standardCRM.LCL == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "lCL", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "lCL", DbType.String, standardCRM.LCL);
            }

            if (standardCRM.MeanValue == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "meanValue", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "meanValue", DbType.String, standardCRM.MeanValue);
            }

            if (standardCRM.NominalValue == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "nominalValue", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "nominalValue", DbType.String, standardCRM.NominalValue);
            }

            // nominalValueUnit is an Int32 parameter even though its name does not end in ID. The
            // same is true of noOfDets and significantFigure below.
            if (null == standardCRM.NominalValueUnit)  
            {
				db.AddInParameter(updateStandardCRMCommand, "nominalValueUnit", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "nominalValueUnit", DbType.Int32, standardCRM.NominalValueUnit);
            }

            if (null == standardCRM.NoOfDets)  
            {
				db.AddInParameter(updateStandardCRMCommand, "noOfDets", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "noOfDets", DbType.Int32, standardCRM.NoOfDets);
            }

            if (standardCRM.ResultIncrement == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "resultIncrement", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "resultIncrement", DbType.String, standardCRM.ResultIncrement);
            }

            if (null == standardCRM.SignificantFigure)  
            {
				db.AddInParameter(updateStandardCRMCommand, "significantFigure", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "significantFigure", DbType.Int32, standardCRM.SignificantFigure);
            }

            // Unlike every other parameter, standardCRMID and standardID are added without a null
            // test, so whatever the entity holds is passed directly.
            db.AddInParameter(updateStandardCRMCommand, "standardCRMID", DbType.Int32, standardCRM.StandardCRMID);

            db.AddInParameter(updateStandardCRMCommand, "standardID", DbType.Int32, standardCRM.StandardID);

            // sTDDEV lowers only the first letter of STDDEV, the same naming rule as lCL and uCL.
            // The mapper expects these exact spellings.
            if (standardCRM.STDDEV == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "sTDDEV", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "sTDDEV", DbType.String, standardCRM.STDDEV);
            }

            if (standardCRM.UCL == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "uCL", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "uCL", DbType.String, standardCRM.UCL);
            }

            if (standardCRM.UnCertifiedValue == null)  
            {
				db.AddInParameter(updateStandardCRMCommand, "unCertifiedValue", DbType.String);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "unCertifiedValue", DbType.String, standardCRM.UnCertifiedValue);
            }

            if (null == standardCRM.UnCertifiedValueUnitID)  
            {
				db.AddInParameter(updateStandardCRMCommand, "unCertifiedValueUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "unCertifiedValueUnitID", DbType.Int32, standardCRM.UnCertifiedValueUnitID);
            }

            // unitID and locationID are both Int32 and, like the others, go without a value when
            // the property is null.
            if (null == standardCRM.UnitID)  
            {
				db.AddInParameter(updateStandardCRMCommand, "unitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "unitID", DbType.Int32, standardCRM.UnitID);
            }

            if (null == standardCRM.LocationID)  
            {
				db.AddInParameter(updateStandardCRMCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateStandardCRMCommand, "locationID", DbType.Int32, standardCRM.LocationID);
            }

            return updateStandardCRMCommand;
        }
		#endregion
	
		#region DbName-Entity mapping
		/// <summary>
		/// Maps the name of a Db paramter to that of a corresponding instance property name.
		/// </summary>
		/// <param name="dbParameter">Name of the Db parameter.</param>
		/// <returns>Returns the name of the value propert of the <see cref="StandardCRM"/> instance 
		/// corresponding to the passed <paramref name="dbParameter"/>.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is exact and case-sensitive: "standardCRMID" maps to StandardCRMID, but
			// "StandardCRMID" or a null name falls to the default branch.
			switch(dbParameter)
			{
				case "certifiedSTDDEV":
				{
					return "CertifiedSTDDEV";
				}
				case "certifiedValue":
				{
					return "CertifiedValue";
				}
				case "certifiedValueUnitID":
				{
					return "CertifiedValueUnitID";
				}
				case "createdBy":
				{
					return "CreatedBy";
				}
				case "createdOn":
				{
					return "CreatedOn";
				}
				case "detectionLimit":
				{
					return "DetectionLimit";
				}
				case "digestCode":
				{
					return "DigestCode";
				}
				case "elementSymbol":
				{
					return "ElementSymbol";
				}
				case "lastUpdateBy":
				{
					return "LastUpdateBy";
				}
				case "lastUpdatedOn":
				{
					return "LastUpdatedOn";
				}
				case "lCL":
				{
					return "LCL";
				}
				case "meanValue":
				{
					return "MeanValue";
				}
				case "nominalValue":
				{
					return "NominalValue";
				}
				case "nominalValueUnit":
				{
					return "NominalValueUnit";
				}
				case "noOfDets":
				{
					return "NoOfDets";
				}
				case "resultIncrement":
				{
					return "ResultIncrement";
				}
				case "significantFigure":
				{
					return "SignificantFigure";
				}
				// The key parameter standardCRMID has a case here, unlike the insert factory's
				// output key standardCRMDefaultID, which has none.
				case "standardCRMID":
				{
					return "StandardCRMID";
				}
				case "standardID":
				{
					return "StandardID";
				}
				// sTDDEV maps back to STDDEV, restoring the capital S that the parameter name
				// lowers.
				case "sTDDEV":
				{
					return "STDDEV";
				}
				case "uCL":
				{
					return "UCL";
				}
				case "unCertifiedValue":
				{
					return "UnCertifiedValue";
				}
				case "unCertifiedValueUnitID":
				{
					return "UnCertifiedValueUnitID";
				}
				case "unitID":
				{
					return "UnitID";
				}
				case "locationID":
				{
					return "LocationID";
				}
				default:
				{
					// An unknown name throws ArgumentException. Its message is the
					// InvalidParameterName resource formatted with the current culture, and its
					// parameter name is the unmatched name, so the caller can see which name
					// failed.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
				}
			} 
		}
		#endregion
    }
}
