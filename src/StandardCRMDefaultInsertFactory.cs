/*
 * Prepares the InsertStandardCRMDefault stored-procedure command from a StandardCRMDefault,
 * recovers the new key after it runs, and translates parameter names back to property names.
 * ConstructInsertCommand adds one input parameter for each of 24 properties, plus an output
 * parameter standardCRMDefaultID that carries the generated key. The caller executes the returned
 * command, then passes that same command and entity to SetNewID. SetNewID copies the output value
 * into StandardCRMDefaultID, so it only has a value to read after the command has run.
 * MapDbParameterToBusinessEntityProperty gives the property name for each input parameter name and
 * throws ArgumentException for any other name.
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
	/// Factory class for InsertStandardCRMDefault Insert command
	/// </summary>
    internal sealed class StandardCRMDefaultInsertFactory : IInsertFactory<StandardCRMDefault>, IDbToBusinessEntityNameMapper
    {
		#region Insert Factory
		
		/// <summary>
		/// Constructs the insert command for inserting a new StandardCRMDefault instance.
		/// In the ExecuteNonQuery method of the <see cref="Database"/> is called with the constructed DbCommand.
		/// Code flow as below:
		///		(1) In the code block responsible for insert operation, call ExecuteNonQuery to invoke insert procedure.
		///		(2) In the insert method of the data access class, call new StandardCRMDefaultInsertFactory().ConstructInsertCommand.
		///		(3) The ConstructInsertCommand returns a constructed generic ExecuteNonQuery, with Out paramterers.
		///		(4) The parameters are bined with StandardCRMDefault instance beign inserted.		
		/// </summary>
		/// <param name="db">Instance of <see cref="Database"/> to use for the command.</param>
		/// <param name="standardCRMDefault">An instance of StandardCRMDefault to be inserted.</param>
		/// <returns>The constructed <see cref="DbCommand"/> object for inserting a new StandardCRMDefault .</returns>
        public DbCommand ConstructInsertCommand(Database db, StandardCRMDefault standardCRMDefault)
        {
            // The command is only built here, never executed. Parameters are added to it one by
            // one and it is returned to the caller.
            DbCommand insertStandardCRMDefaultCommand = db.GetStoredProcCommand("InsertStandardCRMDefault");

            // Every property gets a parameter in both branches, so the procedure always receives
            // the full set. The null branch adds the parameter without a value rather than leaving
            // it out.
            if (standardCRMDefault.CertifiedSTDDEV == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "certifiedSTDDEV", DbType.String);
            }
            else
            {
                // Only null takes the no-value branch. An empty string is not null, so it is sent
                // as an empty string.
                db.AddInParameter(insertStandardCRMDefaultCommand, "certifiedSTDDEV", DbType.String, standardCRMDefault.CertifiedSTDDEV);
            }

            if (standardCRMDefault.CertifiedValue == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "certifiedValue", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "certifiedValue", DbType.String, standardCRMDefault.CertifiedValue);
            }

            // The integer and date properties use the same test with the operands reversed. Either
            // order gives the same result: the parameter goes without a value when the property
            // holds none.
            if (null == standardCRMDefault.CertifiedValueUnitID)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "certifiedValueUnitID", DbType.Int32);
            }
            else
            {
                // The value is sent as DbType.Int32, matching the GetInt32 read of this column in
                // the reader factories.
                db.AddInParameter(insertStandardCRMDefaultCommand, "certifiedValueUnitID", DbType.Int32, standardCRMDefault.CertifiedValueUnitID);
            }

            if (standardCRMDefault.CreatedBy == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "createdBy", DbType.String, standardCRMDefault.CreatedBy);
            }

            if (null == standardCRMDefault.CreatedOn)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                // createdOn and lastUpdatedOn are the only DateTime parameters. The dates are sent
                // exactly as the entity holds them; none is filled in here.
                db.AddInParameter(insertStandardCRMDefaultCommand, "createdOn", DbType.DateTime, standardCRMDefault.CreatedOn);
            }

            if (standardCRMDefault.DigestCode == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "digestCode", DbType.String, standardCRMDefault.DigestCode);
            }

            if (standardCRMDefault.ElementSymbol == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "elementSymbol", DbType.String, standardCRMDefault.ElementSymbol);
            }

            if (standardCRMDefault.LastUpdateBy == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "lastUpdateBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "lastUpdateBy", DbType.String, standardCRMDefault.LastUpdateBy);
            }

            if (null == standardCRMDefault.LastUpdatedOn)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "lastUpdatedOn", DbType.DateTime, standardCRMDefault.LastUpdatedOn);
            }

            if (standardCRMDefault.LCL == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "lCL", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "lCL", DbType.String, standardCRMDefault.LCL);
            }

			// standardCRMDefaultID is declared as an output parameter rather than an input, so it
			// carries the key back from the procedure. SetNewID reads it back by this exact name,
			// so the two spellings must stay the same.
			db.AddOutParameter(insertStandardCRMDefaultCommand, "standardCRMDefaultID", DbType.Int32, standardCRMDefault.StandardCRMDefaultID);

            // When StandardID holds no value, the parameter is still added, just without a value.
            if (null == standardCRMDefault.StandardID)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "standardID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "standardID", DbType.Int32, standardCRMDefault.StandardID);
            }

            if (standardCRMDefault.UCL == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "uCL", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "uCL", DbType.String, standardCRMDefault.UCL);
            }

            if (standardCRMDefault.UnCertifiedValue == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "unCertifiedValue", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "unCertifiedValue", DbType.String, standardCRMDefault.UnCertifiedValue);
            }

            if (null == standardCRMDefault.UnCertifiedValueUnitID)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "unCertifiedValueUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "unCertifiedValueUnitID", DbType.Int32, standardCRMDefault.UnCertifiedValueUnitID);
            }

            if (standardCRMDefault.PrecissionType == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "precissionType", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "precissionType", DbType.String, standardCRMDefault.PrecissionType);
            }

            if (null == standardCRMDefault.CertifiedCount)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "certifiedCount", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "certifiedCount", DbType.Int32, standardCRMDefault.CertifiedCount);
            }

            if (standardCRMDefault.STDError == null)  
            {
				// This parameter is named "STDError" in upper case; the mapper below accepts both
				// "STDError" and "stdError".
				db.AddInParameter(insertStandardCRMDefaultCommand, "STDError", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "STDError", DbType.String, standardCRMDefault.STDError);
            }

            if (standardCRMDefault.TestMethodR == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "testMethodR", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "testMethodR", DbType.String, standardCRMDefault.TestMethodR);
            }

            if (standardCRMDefault.Repeatability == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "repeatability", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "repeatability", DbType.String, standardCRMDefault.Repeatability);
            }

            // pTR, tPI and aD lower only the first letter of the property name, the same rule as
            // lCL and uCL. The mapper's cases use these exact spellings.
            if (standardCRMDefault.PTR == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "pTR", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "pTR", DbType.String, standardCRMDefault.PTR);
            }

            if (standardCRMDefault.TPI == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "tPI", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "tPI", DbType.String, standardCRMDefault.TPI);
            }

            if (standardCRMDefault.AD == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "aD", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "aD", DbType.String, standardCRMDefault.AD);
            }

            if (standardCRMDefault.PrecisionPerformance == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "precisionPerformance", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "precisionPerformance", DbType.String, standardCRMDefault.PrecisionPerformance);
            }

            if (standardCRMDefault.NormalityAssessment == null)  
            {
				db.AddInParameter(insertStandardCRMDefaultCommand, "normalityAssessment", DbType.String);
            }
            else
            {
                db.AddInParameter(insertStandardCRMDefaultCommand, "normalityAssessment", DbType.String, standardCRMDefault.NormalityAssessment);
            }

            // The entity is not changed here; its new key is set only by SetNewID after the
            // command has run.
            return insertStandardCRMDefaultCommand;
        }

		/// <summary>
		/// Retrieves the Identity value from the command object and assigns it to the instance of StandardCRMDefault
		/// bieng inserted.
		/// </summary>
		/// <param name="db">Instance of <see cref="Database"/> to use for updating the ID.</param>
		/// <param name="command">Instance of <see cref="DbCommand"/> used to insert the Identity value.</param>
		/// <param name="standardCRMDefault">An instance of StandardCRMDefault system.</param>
		/// <remarks>
		/// <para>The value is retrieved from the InputOutput/Output paramter named
		/// standardCRMDefaultID in the passed in DbCommand object.</para>
		/// </remarks>
		public void SetNewID(Database db, DbCommand command, StandardCRMDefault standardCRMDefault)
		{
			// GetParameterValue returns an object that is unboxed straight to int. If the output
			// parameter holds a database null after execution, the cast throws
			// InvalidCastException and StandardCRMDefaultID is left unchanged.
			int standardCRMDefaultIDTemp =  (int) db.GetParameterValue(command, "standardCRMDefaultID");
			// This overwrites whatever StandardCRMDefaultID the instance held before the insert.
			standardCRMDefault.StandardCRMDefaultID = standardCRMDefaultIDTemp;
		}
		#endregion
		
		#region DbName-Entity mapping
		/// <summary>
		/// Maps the name of a Db paramter to that of a corresponding instance property name.
		/// </summary>
		/// <param name="dbParameter">Name of the Db parameter.</param>
		/// <returns>Returns the name of the value propert of the <see cref="StandardCRMDefault"/> instance 
		/// corresponding to the passed <paramref name="dbParameter"/>.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch compares strings exactly, including case, so only the spellings used in
			// ConstructInsertCommand match. For example, "CertifiedSTDDEV" with an upper-case C
			// falls to the default branch and throws. A null dbParameter also reaches the default
			// branch.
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
				// lCL maps to LCL; the mapping restores the capital first letter that the
				// parameter name lowers.
				case "lCL":
				{
					return "LCL";
				}
				case "standardID":
				{
					return "StandardID";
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
				case "precissionType":
				{
					return "PrecissionType";
				}
				case "certifiedCount":
				{
					return "CertifiedCount";
				}
				case "stdError":
				{
					return "STDError";
				}
				case "testMethodR":
				{
					return "TestMethodR";
				}
				case "repeatability":
				{
					return "Repeatability";
				}
				case "pTR":
				{
					return "PTR";
				}
				case "tPI":
				{
					return "TPI";
				}
				case "aD":
				{
					return "AD";
				}
				case "precisionPerformance":
				{
					return "PrecisionPerformance";
				}
				case "normalityAssessment":
				{
					return "NormalityAssessment";
				}
				case "STDError":
				{
					return "STDError";
				}
				default:
				{
					// Any name without a case ends here, including the output parameter
					// standardCRMDefaultID, which has no entry. The exception message is
					// GenericResources.InvalidParameterName formatted with the current culture,
					// and the exception's parameter name is set to the unmatched name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
				}
			} 
		}
		#endregion
    }
}
