/*
 * Builds the command that writes every column of a StatisticalAnalysis through the
 * UpdateStatisticalAnalysis stored procedure, and maps that command's parameter names to entity
 * property names. ConstructUpdateCommand adds 38 input parameters. The ID goes in unconditionally;
 * each other property goes through a two-way branch that adds the parameter with no value when the
 * property is unset, and with the value otherwise. MapDbParameterToBusinessEntityProperty has a
 * case for each of those 38 names and throws for anything else, so the two lists must be edited
 * together. The factory only creates the command; it never executes it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements both the update-command and name-mapping interfaces, so one instance serves both
    /// steps for the caller.
    /// </summary>
    internal class StatisticalAnalysisUpdateFactory : IDbToBusinessEntityNameMapper,
        IUpdateFactory<StatisticalAnalysis>
    {
        /// <summary>
        /// Nothing to initialise, since the class declares no fields.
        /// </summary>
        public StatisticalAnalysisUpdateFactory()
        {
        }

        /// <summary>
        /// Update an existing row in the StatisticalAnalysis table.  
        /// </summary>
        /// <param name="db">The current database.</param>
        /// <param name="statisticalAnalysis">The StatisticalAnalysis to update.</param>
        /// <returns>A DbCommand that you can execute to update the StatisticalAnalysis in the database.</returns>
        public DbCommand ConstructUpdateCommand(Database db, StatisticalAnalysis statisticalAnalysis)
        {
            // The command starts with no parameters; every parameter below is added to it, and it
            // is returned unexecuted for the caller to run.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateStatisticalAnalysis");

            // The key is the only parameter added without a branch, so it always carries the
            // entity's value, typed Int64.
            db.AddInParameter(dbCommand, "statisticalAnalysisID", DbType.Int64, statisticalAnalysis.StatisticalAnalysisID);
            // Each nullable numeric property follows this pattern. When there is no value, the
            // overload without a value argument is used, so the name is still declared on the
            // command. For example, ChartSetID null adds 'chartSetID' with no value, while
            // ChartSetID 42 adds it with 42 as Int64.
            if (!statisticalAnalysis.ChartSetID.HasValue)
            {
                db.AddInParameter(dbCommand, "chartSetID", DbType.Int64);
            } else {
                db.AddInParameter(dbCommand, "chartSetID", DbType.Int64, statisticalAnalysis.ChartSetID);
            }
            // chartDataID is the second Int64 key parameter, tested independently of chartSetID,
            // so either may be unset while the other holds a value.
            if (!statisticalAnalysis.ChartDataID.HasValue)
            {
                db.AddInParameter(dbCommand, "chartDataID", DbType.Int64);
            } else {
                db.AddInParameter(dbCommand, "chartDataID", DbType.Int64, statisticalAnalysis.ChartDataID);
            }
            // String properties are tested against null instead of HasValue. An empty string is
            // not null, so it takes the else branch and is sent as an empty value rather than as
            // unset.
            if (statisticalAnalysis.Description == null)
            {
                db.AddInParameter(dbCommand, "description", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "description", DbType.String, statisticalAnalysis.Description);
            }
            // Mean and the statistics after it are declared Decimal, and no precision or scale is
            // set on the parameter. A value like 3.1416m is passed exactly as the property holds
            // it.
            if (!statisticalAnalysis.Mean.HasValue)
            {
                db.AddInParameter(dbCommand, "mean", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "mean", DbType.Decimal, statisticalAnalysis.Mean);
            }
            if (!statisticalAnalysis.SigmaRMS.HasValue)
            {
                db.AddInParameter(dbCommand, "sigmaRMS", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "sigmaRMS", DbType.Decimal, statisticalAnalysis.SigmaRMS);
            }
            // dataCount and dFValue are declared Int32 rather than Decimal, so their properties
            // hold whole numbers.
            if (!statisticalAnalysis.DataCount.HasValue)
            {
                db.AddInParameter(dbCommand, "dataCount", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "dataCount", DbType.Int32, statisticalAnalysis.DataCount);
            }
            if (!statisticalAnalysis.DFValue.HasValue)
            {
                db.AddInParameter(dbCommand, "dFValue", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "dFValue", DbType.Int32, statisticalAnalysis.DFValue);
            }
            // The additions run in a fixed sequence, and that sequence becomes the order of the
            // command's Parameters collection.
            if (!statisticalAnalysis.DeltaAverage.HasValue)
            {
                db.AddInParameter(dbCommand, "deltaAverage", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "deltaAverage", DbType.Decimal, statisticalAnalysis.DeltaAverage);
            }
            if (!statisticalAnalysis.DeltaSigma.HasValue)
            {
                db.AddInParameter(dbCommand, "deltaSigma", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "deltaSigma", DbType.Decimal, statisticalAnalysis.DeltaSigma);
            }
            if (!statisticalAnalysis.Reproducibility.HasValue)
            {
                db.AddInParameter(dbCommand, "reproducibility", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "reproducibility", DbType.Decimal, statisticalAnalysis.Reproducibility);
            }
            if (!statisticalAnalysis.Repeatability.HasValue)
            {
                db.AddInParameter(dbCommand, "repeatability", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "repeatability", DbType.Decimal, statisticalAnalysis.Repeatability);
            }
            if (!statisticalAnalysis.PRValue.HasValue)
            {
                db.AddInParameter(dbCommand, "pRValue", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "pRValue", DbType.Decimal, statisticalAnalysis.PRValue);
            }
            if (!statisticalAnalysis.TPIValue.HasValue)
            {
                db.AddInParameter(dbCommand, "tPIValue", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "tPIValue", DbType.Decimal, statisticalAnalysis.TPIValue);
            }
            if (statisticalAnalysis.TPIevaluation == null)
            {
                db.AddInParameter(dbCommand, "tPIevaluation", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "tPIevaluation", DbType.String, statisticalAnalysis.TPIevaluation);
            }
            // xtwoActual and xtwoCritical are Decimal, and xtwoActualEvaluation further down is
            // text. Each of the three is tested on its own, so one may be set while the others are
            // unset.
            if (!statisticalAnalysis.XtwoActual.HasValue)
            {
                db.AddInParameter(dbCommand, "xtwoActual", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "xtwoActual", DbType.Decimal, statisticalAnalysis.XtwoActual);
            }
            if (!statisticalAnalysis.XtwoCritical.HasValue)
            {
                db.AddInParameter(dbCommand, "xtwoCritical", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "xtwoCritical", DbType.Decimal, statisticalAnalysis.XtwoCritical);
            }
            // aDRMSValue and aDMRValue go in as Decimal. Their text counterparts, aDRMSEvaluation
            // and aDMREvaluation, are added later, after the audit fields.
            if (!statisticalAnalysis.ADRMSValue.HasValue)
            {
                db.AddInParameter(dbCommand, "aDRMSValue", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "aDRMSValue", DbType.Decimal, statisticalAnalysis.ADRMSValue);
            }
            if (!statisticalAnalysis.ADMRValue.HasValue)
            {
                db.AddInParameter(dbCommand, "aDMRValue", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "aDMRValue", DbType.Decimal, statisticalAnalysis.ADMRValue);
            }
            if (statisticalAnalysis.XtwoActualEvaluation == null)
            {
                db.AddInParameter(dbCommand, "xtwoActualEvaluation", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "xtwoActualEvaluation", DbType.String, statisticalAnalysis.XtwoActualEvaluation);
            }
            // statusID and locationID are Int32, like the counts.
            if (!statisticalAnalysis.StatusID.HasValue)
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32, statisticalAnalysis.StatusID);
            }
            if (!statisticalAnalysis.LocationID.HasValue)
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, statisticalAnalysis.LocationID);
            }
            // divisionID is the only Int16 parameter, so its range is -32768 to 32767, narrower
            // than every other integer parameter here.
            if (!statisticalAnalysis.DivisionID.HasValue)
            {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            } else {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, statisticalAnalysis.DivisionID);
            }
            // active is the single Boolean parameter. An unset Active adds the parameter with no
            // value rather than false, so false and unset stay distinct on the command.
            if (!statisticalAnalysis.Active.HasValue)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            } else {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, statisticalAnalysis.Active);
            }
            // flags goes in as a plain Int32; no bit is read or changed here.
            if (!statisticalAnalysis.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, statisticalAnalysis.Flags);
            }
            // The audit fields createdOn, createdBy, lastUpdatedOn and lastUpdatedBy are copied
            // from the entity like any other property. Nothing here stamps the current time or
            // user; whatever the entity holds is sent.
            if (!statisticalAnalysis.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, statisticalAnalysis.CreatedOn);
            }
            if (statisticalAnalysis.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, statisticalAnalysis.CreatedBy);
            }
            if (!statisticalAnalysis.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, statisticalAnalysis.LastUpdatedOn);
            }
            if (statisticalAnalysis.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, statisticalAnalysis.LastUpdatedBy);
            }
            if (statisticalAnalysis.ADRMSEvaluation == null)
            {
                db.AddInParameter(dbCommand, "aDRMSEvaluation", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "aDRMSEvaluation", DbType.String, statisticalAnalysis.ADRMSEvaluation);
            }
            if (statisticalAnalysis.ADMREvaluation == null)
            {
                db.AddInParameter(dbCommand, "aDMREvaluation", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "aDMREvaluation", DbType.String, statisticalAnalysis.ADMREvaluation);
            }
            if (!statisticalAnalysis.SitePrecision.HasValue)
            {
                db.AddInParameter(dbCommand, "sitePrecision", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "sitePrecision", DbType.Decimal, statisticalAnalysis.SitePrecision);
            }
            // fValue, fCritical, tValue and tCritical are four separate Decimal parameters. No
            // value is compared with its critical here; only the stored fEvaluation and
            // tEvaluation strings are passed.
            if (!statisticalAnalysis.FValue.HasValue)
            {
                db.AddInParameter(dbCommand, "fValue", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "fValue", DbType.Decimal, statisticalAnalysis.FValue);
            }
            if (!statisticalAnalysis.FCritical.HasValue)
            {
                db.AddInParameter(dbCommand, "fCritical", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "fCritical", DbType.Decimal, statisticalAnalysis.FCritical);
            }
            if (!statisticalAnalysis.TValue.HasValue)
            {
                db.AddInParameter(dbCommand, "tValue", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "tValue", DbType.Decimal, statisticalAnalysis.TValue);
            }
            if (!statisticalAnalysis.TCritical.HasValue)
            {
                db.AddInParameter(dbCommand, "tCritical", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "tCritical", DbType.Decimal, statisticalAnalysis.TCritical);
            }
            // fEvaluation and tEvaluation close the list. With them the command carries 38
            // parameters, one for each case in the mapper below.
            if (statisticalAnalysis.FEvaluation == null)
            {
                db.AddInParameter(dbCommand, "fEvaluation", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "fEvaluation", DbType.String, statisticalAnalysis.FEvaluation);
            }
            if (statisticalAnalysis.TEvaluation == null)
            {
                db.AddInParameter(dbCommand, "tEvaluation", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "tEvaluation", DbType.String, statisticalAnalysis.TEvaluation);
            }

            // Returned without execution; running it is left to the caller.
            return dbCommand;
           
        }

        /// <summary>
        /// Maps database update parameters returned by a command into StatisticalAnalysis 
        /// business entity properties.
        /// </summary>
        /// <param name="dbParameter">Database update command parameter.</param>
        /// <returns> StatisticalAnalysis instance's property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Looks up a lower-camel parameter name and returns the Pascal-case property name. For
            // example, 'dFValue' returns 'DFValue' and 'xtwoActualEvaluation' returns
            // 'XtwoActualEvaluation'.
            switch (dbParameter)
            {
                
                // The key has a case too, so every name the update command declares can be mapped
                // back.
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
                // The mapper deals in names only: 'divisionID' maps to DivisionID regardless of
                // its Int16 parameter type.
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
                default:
                    // Unlisted names throw ArgumentException with that name as ParamName. This
                    // includes a correctly spelled name in different casing, such as 'Mean'.
                    throw new ArgumentException(
                        string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
