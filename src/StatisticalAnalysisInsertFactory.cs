/*
 * Builds the stored-procedure command that inserts one StatisticalAnalysis, and after the command
 * runs, copies the database-generated key back onto the entity. ConstructInsertCommand adds an
 * input parameter for each value it sends, plus an Int64 output parameter for the new key.
 * SetNewID reads that output value, so it must be called only after the command has executed.
 * MapDbParameterToBusinessEntityProperty turns the camel-case parameter names used here back into
 * entity property names. The repository's HandleSqlException relies on this when the database
 * reports a validation error against a parameter.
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
    /// Defines an object that is capable of creating the
    /// <see cref="DbCommand"/> to insert a <see cref="StatisticalAnalysis"/>.
    /// </summary>
    internal sealed class StatisticalAnalysisInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<StatisticalAnalysis>
    {
        #region IInsertFactory<StatisticalAnalysis> Members

        /// <summary>
        /// Constructs a <see cref="DbCommand"/> to insert a <see cref="StatisticalAnalysis"/>
        /// specified by <paramref name="statisticalAnalysis"/>.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="statisticalAnalysis">The <see cref="StatisticalAnalysis"/>.</param>
        /// <returns>A <see cref="DbCommand"/>.</returns>
        public DbCommand ConstructInsertCommand(Database db, StatisticalAnalysis statisticalAnalysis)
        {
            // The command targets the InsertStatisticalAnalysis stored procedure. Each parameter
            // added below is named to match that procedure's parameters.
            DbCommand command = db.GetStoredProcCommand("InsertStatisticalAnalysis");
			
            // Every nullable property gets a parameter whether or not it has a value, so the
            // procedure always receives its full parameter list. When HasValue is false, the
            // three-argument overload is used, which adds the parameter without supplying a value.
            if (!statisticalAnalysis.ChartSetID.HasValue)
                db.AddInParameter(command, "chartSetID", DbType.Int64);
            else
                db.AddInParameter(command, "chartSetID", DbType.Int64, statisticalAnalysis.ChartSetID);
			            
            if (!statisticalAnalysis.ChartDataID.HasValue)
                db.AddInParameter(command, "chartDataID", DbType.Int64);
            else
                db.AddInParameter(command, "chartDataID", DbType.Int64, statisticalAnalysis.ChartDataID);
			            
            // Reference-typed properties such as Description are tested against null instead of
            // HasValue. An empty string still counts as a value and is sent as-is.
            if (statisticalAnalysis.Description == null)
				db.AddInParameter(command, "description", DbType.String);
			else
            	db.AddInParameter(command, "description", DbType.String, statisticalAnalysis.Description);
			
            // The DbType passed for each parameter matches the reader getter used for the same
            // column in the row factories. Here Decimal pairs with GetDecimal for Mean.
            if (!statisticalAnalysis.Mean.HasValue)
                db.AddInParameter(command, "mean", DbType.Decimal);
            else
                db.AddInParameter(command, "mean", DbType.Decimal, statisticalAnalysis.Mean);
			            
            if (!statisticalAnalysis.SigmaRMS.HasValue)
                db.AddInParameter(command, "sigmaRMS", DbType.Decimal);
            else
                db.AddInParameter(command, "sigmaRMS", DbType.Decimal, statisticalAnalysis.SigmaRMS);
			            
            // When a value is present, the nullable property itself is passed as the value. It is
            // boxed as its underlying int, so, for example, a DataCount of 12 goes to the
            // dataCount parameter as Int32 12.
            if (!statisticalAnalysis.DataCount.HasValue)
                db.AddInParameter(command, "dataCount", DbType.Int32);
            else
                db.AddInParameter(command, "dataCount", DbType.Int32, statisticalAnalysis.DataCount);
			            
            if (!statisticalAnalysis.DFValue.HasValue)
                db.AddInParameter(command, "dFValue", DbType.Int32);
            else
                db.AddInParameter(command, "dFValue", DbType.Int32, statisticalAnalysis.DFValue);
			            
            if (!statisticalAnalysis.DeltaAverage.HasValue)
                db.AddInParameter(command, "deltaAverage", DbType.Decimal);
            else
                db.AddInParameter(command, "deltaAverage", DbType.Decimal, statisticalAnalysis.DeltaAverage);
			            
            if (!statisticalAnalysis.DeltaSigma.HasValue)
                db.AddInParameter(command, "deltaSigma", DbType.Decimal);
            else
                db.AddInParameter(command, "deltaSigma", DbType.Decimal, statisticalAnalysis.DeltaSigma);
			            
            if (!statisticalAnalysis.Reproducibility.HasValue)
                db.AddInParameter(command, "reproducibility", DbType.Decimal);
            else
                db.AddInParameter(command, "reproducibility", DbType.Decimal, statisticalAnalysis.Reproducibility);
			            
            if (!statisticalAnalysis.Repeatability.HasValue)
                db.AddInParameter(command, "repeatability", DbType.Decimal);
            else
                db.AddInParameter(command, "repeatability", DbType.Decimal, statisticalAnalysis.Repeatability);
			            
            if (!statisticalAnalysis.PRValue.HasValue)
                db.AddInParameter(command, "pRValue", DbType.Decimal);
            else
                db.AddInParameter(command, "pRValue", DbType.Decimal, statisticalAnalysis.PRValue);
			            
            if (!statisticalAnalysis.TPIValue.HasValue)
                db.AddInParameter(command, "tPIValue", DbType.Decimal);
            else
                db.AddInParameter(command, "tPIValue", DbType.Decimal, statisticalAnalysis.TPIValue);
			            
            if (statisticalAnalysis.TPIevaluation == null)
				db.AddInParameter(command, "tPIevaluation", DbType.String);
			else
            	db.AddInParameter(command, "tPIevaluation", DbType.String, statisticalAnalysis.TPIevaluation);
			
            if (!statisticalAnalysis.XtwoActual.HasValue)
                db.AddInParameter(command, "xtwoActual", DbType.Decimal);
            else
                db.AddInParameter(command, "xtwoActual", DbType.Decimal, statisticalAnalysis.XtwoActual);
			            
            if (!statisticalAnalysis.XtwoCritical.HasValue)
                db.AddInParameter(command, "xtwoCritical", DbType.Decimal);
            else
                db.AddInParameter(command, "xtwoCritical", DbType.Decimal, statisticalAnalysis.XtwoCritical);
			            
            if (!statisticalAnalysis.ADRMSValue.HasValue)
                db.AddInParameter(command, "aDRMSValue", DbType.Decimal);
            else
                db.AddInParameter(command, "aDRMSValue", DbType.Decimal, statisticalAnalysis.ADRMSValue);
			            
            if (!statisticalAnalysis.ADMRValue.HasValue)
                db.AddInParameter(command, "aDMRValue", DbType.Decimal);
            else
                db.AddInParameter(command, "aDMRValue", DbType.Decimal, statisticalAnalysis.ADMRValue);
			            
            if (statisticalAnalysis.XtwoActualEvaluation == null)
				db.AddInParameter(command, "xtwoActualEvaluation", DbType.String);
			else
            	db.AddInParameter(command, "xtwoActualEvaluation", DbType.String, statisticalAnalysis.XtwoActualEvaluation);
			
            if (!statisticalAnalysis.StatusID.HasValue)
                db.AddInParameter(command, "statusID", DbType.Int32);
            else
                db.AddInParameter(command, "statusID", DbType.Int32, statisticalAnalysis.StatusID);
			            
            if (!statisticalAnalysis.LocationID.HasValue)
                db.AddInParameter(command, "locationID", DbType.Int32);
            else
                db.AddInParameter(command, "locationID", DbType.Int32, statisticalAnalysis.LocationID);
			            
            // DivisionID goes out as Int16, the only 16-bit parameter. A short? of 3 becomes an
            // Int16 parameter holding 3.
            if (!statisticalAnalysis.DivisionID.HasValue)
                db.AddInParameter(command, "divisionID", DbType.Int16);
            else
                db.AddInParameter(command, "divisionID", DbType.Int16, statisticalAnalysis.DivisionID);
			            
            // Active is sent as a Boolean only when set. An unset flag is added without a value
            // instead of being forced to false.
            if (!statisticalAnalysis.Active.HasValue)
                db.AddInParameter(command, "active", DbType.Boolean);
            else
                db.AddInParameter(command, "active", DbType.Boolean, statisticalAnalysis.Active);
			            
            if (!statisticalAnalysis.Flags.HasValue)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, statisticalAnalysis.Flags);
			            
            // The audit fields CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are taken
            // from the entity like any other value. This method does not fill them in.
            if (!statisticalAnalysis.CreatedOn.HasValue)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, statisticalAnalysis.CreatedOn);
			            
            if (statisticalAnalysis.CreatedBy == null)
				db.AddInParameter(command, "createdBy", DbType.String);
			else
            	db.AddInParameter(command, "createdBy", DbType.String, statisticalAnalysis.CreatedBy);
			
            if (!statisticalAnalysis.LastUpdatedOn.HasValue)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, statisticalAnalysis.LastUpdatedOn);
			            
            if (statisticalAnalysis.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
            	db.AddInParameter(command, "lastUpdatedBy", DbType.String, statisticalAnalysis.LastUpdatedBy);
			
            if (statisticalAnalysis.ADRMSEvaluation == null)
				db.AddInParameter(command, "aDRMSEvaluation", DbType.String);
			else
            	db.AddInParameter(command, "aDRMSEvaluation", DbType.String, statisticalAnalysis.ADRMSEvaluation);
			
            if (statisticalAnalysis.ADMREvaluation == null)
				db.AddInParameter(command, "aDMREvaluation", DbType.String);
			else
            	db.AddInParameter(command, "aDMREvaluation", DbType.String, statisticalAnalysis.ADMREvaluation);
			
            if (!statisticalAnalysis.SitePrecision.HasValue)
                db.AddInParameter(command, "sitePrecision", DbType.Decimal);
            else
                db.AddInParameter(command, "sitePrecision", DbType.Decimal, statisticalAnalysis.SitePrecision);
			            
            if (!statisticalAnalysis.FValue.HasValue)
                db.AddInParameter(command, "fValue", DbType.Decimal);
            else
                db.AddInParameter(command, "fValue", DbType.Decimal, statisticalAnalysis.FValue);
			            
            if (!statisticalAnalysis.FCritical.HasValue)
                db.AddInParameter(command, "fCritical", DbType.Decimal);
            else
                db.AddInParameter(command, "fCritical", DbType.Decimal, statisticalAnalysis.FCritical);
			            
            if (!statisticalAnalysis.TValue.HasValue)
                db.AddInParameter(command, "tValue", DbType.Decimal);
            else
                db.AddInParameter(command, "tValue", DbType.Decimal, statisticalAnalysis.TValue);
			            
            if (!statisticalAnalysis.TCritical.HasValue)
                db.AddInParameter(command, "tCritical", DbType.Decimal);
            else
                db.AddInParameter(command, "tCritical", DbType.Decimal, statisticalAnalysis.TCritical);
			            
            if (statisticalAnalysis.FEvaluation == null)
				db.AddInParameter(command, "fEvaluation", DbType.String);
			else
            	db.AddInParameter(command, "fEvaluation", DbType.String, statisticalAnalysis.FEvaluation);
			
            if (statisticalAnalysis.TEvaluation == null)
				db.AddInParameter(command, "tEvaluation", DbType.String);
			else
            	db.AddInParameter(command, "tEvaluation", DbType.String, statisticalAnalysis.TEvaluation);
			
			// The new key comes back through an output parameter of size 8, the byte width of an
			// Int64. StatisticalAnalysisID itself is never sent as input, because the database
			// assigns it.
			db.AddOutParameter(command, "statisticalAnalysisID", DbType.Int64, 8);

            // The command is returned unexecuted. The caller runs it and only then calls SetNewID.
            return command;
        }

	    /// <summary>
		/// Sets the StatisticalAnalysisID on the specified <see cref="StatisticalAnalysis"/>.
	    /// </summary>
	    /// <param name="db">The database.</param>
	    /// <param name="command">The command.</param>
	    /// <param name="statisticalAnalysis">The StatisticalAnalysis.</param>
	    public void SetNewID(Database db, DbCommand command, StatisticalAnalysis statisticalAnalysis)
	    {
			// Reads the output parameter filled in by InsertStatisticalAnalysis and unboxes it as
			// a long. This gives a usable value only after the command has run.
			long newStatisticalAnalysisID = (long) db.GetParameterValue(command, "StatisticalAnalysisID");
			
			// Writing the key back lets the caller use the same instance for later Save or Remove
			// calls without reloading it.
			statisticalAnalysis.StatisticalAnalysisID = newStatisticalAnalysisID;
	    }


        /// <summary>
        /// Translates a stored-procedure parameter name, as carried in a validation error message,
        /// into the entity property it came from. Callers can then report errors against properties
        /// rather than database names.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Matching is exact and case-sensitive, so "sigmaRMS" maps to "SigmaRMS" but
			// "SigmaRMS" falls through to the default case.
			switch(dbParameter)
			{
				// The output key parameter is mapped too, so an error raised against the generated
				// ID can also be tied to a property.
				case "statisticalAnalysisID":
					return "StatisticalAnalysisID";
				case "chartSetID":
					return "ChartSetID";
				case "chartDataID":
					return "ChartDataID";
				case "description":
					return "Description";
				case "mean":
					return "Mean";
				case "sigmaRMS":
					return "SigmaRMS";
				case "dataCount":
					return "DataCount";
				case "dFValue":
					return "DFValue";
				case "deltaAverage":
					return "DeltaAverage";
				case "deltaSigma":
					return "DeltaSigma";
				case "reproducibility":
					return "Reproducibility";
				case "repeatability":
					return "Repeatability";
				case "pRValue":
					return "PRValue";
				case "tPIValue":
					return "TPIValue";
				case "tPIevaluation":
					return "TPIevaluation";
				case "xtwoActual":
					return "XtwoActual";
				case "xtwoCritical":
					return "XtwoCritical";
				case "aDRMSValue":
					return "ADRMSValue";
				case "aDMRValue":
					return "ADMRValue";
				case "xtwoActualEvaluation":
					return "XtwoActualEvaluation";
				case "statusID":
					return "StatusID";
				case "locationID":
					return "LocationID";
				case "divisionID":
					return "DivisionID";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "aDRMSEvaluation":
					return "ADRMSEvaluation";
				case "aDMREvaluation":
					return "ADMREvaluation";
				case "sitePrecision":
					return "SitePrecision";
				case "fValue":
					return "FValue";
				case "fCritical":
					return "FCritical";
				case "tValue":
					return "TValue";
				case "tCritical":
					return "TCritical";
				case "fEvaluation":
					return "FEvaluation";
				case "tEvaluation":
					return "TEvaluation";
				// Any name not listed here raises ArgumentException with the offending name as the
				// parameter name. A new parameter added to the command therefore needs a matching
				// case here.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
        #endregion
    }
}
