/*
 * Turns the current row of a data reader into a StatisticalAnalysis.
 * StatisticalAnalysisRepository.ProcessManyStatisticalAnalysisXML pairs this class with the
 * selection factory that runs the ProcessManyStatisticalAnalysisXML stored procedure. Construct
 * looks up each expected column by name and copies each non-null value into the matching property,
 * using the getter for that column's type. It never calls Read or Close on the reader, so the
 * caller must put the reader on a row before each call and keeps ownership of it afterward.
 */
using System;
using System.Text;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines an object that is capable of constructing the
    /// <see cref="StatisticalAnalysis"/> object found by the
    /// <see cref="ProcessManyStatisticalAnalysisXMLSelectionFactory"/> object.
    /// </summary>
    internal class ProcessManyStatisticalAnalysisXMLFactory : IDomainObjectFactory<StatisticalAnalysis>
    {
		/// <summary>
        /// Constructs a <see cref="StatisticalAnalysis"/>.
        /// </summary>
        /// <param name="reader">The data reader.</param>
        /// <returns>A <see cref="StatisticalAnalysis"/>.</returns>
        public StatisticalAnalysis Construct(IDataReader reader)
        {
            // A fresh entity is built for each row. Any property whose column is NULL keeps
            // whatever value the StatisticalAnalysis constructor gave it, so a NULL in the
            // database and an unset property look the same to callers.
            StatisticalAnalysis statisticalAnalysis = new StatisticalAnalysis();

            // Each column is found by name rather than by position, so the result set's column
            // order can change freely. A column missing from the result set makes GetOrdinal throw
            // IndexOutOfRangeException, which aborts the whole row.
            int StatisticalAnalysisIDOrdinal = reader.GetOrdinal("StatisticalAnalysisID");
            
            // IsDBNull must come before the typed read, because a typed getter such as GetInt64
            // throws on a NULL value instead of returning a default.
            if (!reader.IsDBNull(StatisticalAnalysisIDOrdinal))
                statisticalAnalysis.StatisticalAnalysisID = reader.GetInt64(StatisticalAnalysisIDOrdinal);
                            // The pattern repeats for every column: get the ordinal, skip the
                            // column on NULL, and otherwise read it with the getter that matches
                            // the property's type.
                            int ChartSetIDOrdinal = reader.GetOrdinal("ChartSetID");
            
            if (!reader.IsDBNull(ChartSetIDOrdinal))
                statisticalAnalysis.ChartSetID = reader.GetInt64(ChartSetIDOrdinal);
                            int ChartDataIDOrdinal = reader.GetOrdinal("ChartDataID");
            
            if (!reader.IsDBNull(ChartDataIDOrdinal))
                statisticalAnalysis.ChartDataID = reader.GetInt64(ChartDataIDOrdinal);
                            int DescriptionOrdinal = reader.GetOrdinal("Description");
            
            // A NULL Description is skipped rather than read, so it never becomes an empty string;
            // the property keeps its constructed value.
            if (!reader.IsDBNull(DescriptionOrdinal))
                statisticalAnalysis.Description = reader.GetString(DescriptionOrdinal);
                            int MeanOrdinal = reader.GetOrdinal("Mean");
            
            if (!reader.IsDBNull(MeanOrdinal))
                statisticalAnalysis.Mean = reader.GetDecimal(MeanOrdinal);
                            int SigmaRMSOrdinal = reader.GetOrdinal("SigmaRMS");
            
            if (!reader.IsDBNull(SigmaRMSOrdinal))
                statisticalAnalysis.SigmaRMS = reader.GetDecimal(SigmaRMSOrdinal);
                            int DataCountOrdinal = reader.GetOrdinal("DataCount");
            
            // DataCount and DFValue are read as 32-bit integers. A column of any other type makes
            // the typed getter fail instead of converting the value.
            if (!reader.IsDBNull(DataCountOrdinal))
                statisticalAnalysis.DataCount = reader.GetInt32(DataCountOrdinal);
                            int DFValueOrdinal = reader.GetOrdinal("DFValue");
            
            if (!reader.IsDBNull(DFValueOrdinal))
                statisticalAnalysis.DFValue = reader.GetInt32(DFValueOrdinal);
                            int DeltaAverageOrdinal = reader.GetOrdinal("DeltaAverage");
            
            if (!reader.IsDBNull(DeltaAverageOrdinal))
                statisticalAnalysis.DeltaAverage = reader.GetDecimal(DeltaAverageOrdinal);
                            int DeltaSigmaOrdinal = reader.GetOrdinal("DeltaSigma");
            
            if (!reader.IsDBNull(DeltaSigmaOrdinal))
                statisticalAnalysis.DeltaSigma = reader.GetDecimal(DeltaSigmaOrdinal);
                            int ReproducibilityOrdinal = reader.GetOrdinal("Reproducibility");
            
            if (!reader.IsDBNull(ReproducibilityOrdinal))
                statisticalAnalysis.Reproducibility = reader.GetDecimal(ReproducibilityOrdinal);
                            int RepeatabilityOrdinal = reader.GetOrdinal("Repeatability");
            
            if (!reader.IsDBNull(RepeatabilityOrdinal))
                statisticalAnalysis.Repeatability = reader.GetDecimal(RepeatabilityOrdinal);
                            int PRValueOrdinal = reader.GetOrdinal("PRValue");
            
            if (!reader.IsDBNull(PRValueOrdinal))
                statisticalAnalysis.PRValue = reader.GetDecimal(PRValueOrdinal);
                            int TPIValueOrdinal = reader.GetOrdinal("TPIValue");
            
            if (!reader.IsDBNull(TPIValueOrdinal))
                statisticalAnalysis.TPIValue = reader.GetDecimal(TPIValueOrdinal);
                            int TPIevaluationOrdinal = reader.GetOrdinal("TPIevaluation");
            
            if (!reader.IsDBNull(TPIevaluationOrdinal))
                statisticalAnalysis.TPIevaluation = reader.GetString(TPIevaluationOrdinal);
                            int XtwoActualOrdinal = reader.GetOrdinal("XtwoActual");
            
            if (!reader.IsDBNull(XtwoActualOrdinal))
                statisticalAnalysis.XtwoActual = reader.GetDecimal(XtwoActualOrdinal);
                            int XtwoCriticalOrdinal = reader.GetOrdinal("XtwoCritical");
            
            if (!reader.IsDBNull(XtwoCriticalOrdinal))
                statisticalAnalysis.XtwoCritical = reader.GetDecimal(XtwoCriticalOrdinal);
                            int ADRMSValueOrdinal = reader.GetOrdinal("ADRMSValue");
            
            if (!reader.IsDBNull(ADRMSValueOrdinal))
                statisticalAnalysis.ADRMSValue = reader.GetDecimal(ADRMSValueOrdinal);
                            int ADMRValueOrdinal = reader.GetOrdinal("ADMRValue");
            
            if (!reader.IsDBNull(ADMRValueOrdinal))
                statisticalAnalysis.ADMRValue = reader.GetDecimal(ADMRValueOrdinal);
                            int XtwoActualEvaluationOrdinal = reader.GetOrdinal("XtwoActualEvaluation");
            
            if (!reader.IsDBNull(XtwoActualEvaluationOrdinal))
                statisticalAnalysis.XtwoActualEvaluation = reader.GetString(XtwoActualEvaluationOrdinal);
                            int StatusIDOrdinal = reader.GetOrdinal("StatusID");
            
            if (!reader.IsDBNull(StatusIDOrdinal))
                statisticalAnalysis.StatusID = reader.GetInt32(StatusIDOrdinal);
                            int LocationIDOrdinal = reader.GetOrdinal("LocationID");
            
            if (!reader.IsDBNull(LocationIDOrdinal))
                statisticalAnalysis.LocationID = reader.GetInt32(LocationIDOrdinal);
                            int DivisionIDOrdinal = reader.GetOrdinal("DivisionID");
            
            // DivisionID is the only column read with GetInt16, so the procedure must return it as
            // a 16-bit integer, matching the Int16 parameter the insert factory sends.
            if (!reader.IsDBNull(DivisionIDOrdinal))
                statisticalAnalysis.DivisionID = reader.GetInt16(DivisionIDOrdinal);
                            int ActiveOrdinal = reader.GetOrdinal("Active");
            
            // Active is read as a boolean only when present, so a NULL flag leaves the property
            // unset rather than false.
            if (!reader.IsDBNull(ActiveOrdinal))
                statisticalAnalysis.Active = reader.GetBoolean(ActiveOrdinal);
                            int FlagsOrdinal = reader.GetOrdinal("Flags");
            
            if (!reader.IsDBNull(FlagsOrdinal))
                statisticalAnalysis.Flags = reader.GetInt32(FlagsOrdinal);
                            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            
            // CreatedOn and LastUpdatedOn are copied with GetDateTime exactly as stored. No
            // time-zone adjustment is made here.
            if (!reader.IsDBNull(CreatedOnOrdinal))
                statisticalAnalysis.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
                            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            
            if (!reader.IsDBNull(CreatedByOrdinal))
                statisticalAnalysis.CreatedBy = reader.GetString(CreatedByOrdinal);
                            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            
            if (!reader.IsDBNull(LastUpdatedOnOrdinal))
                statisticalAnalysis.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
                            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            
            if (!reader.IsDBNull(LastUpdatedByOrdinal))
                statisticalAnalysis.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
                            int ADRMSEvaluationOrdinal = reader.GetOrdinal("ADRMSEvaluation");
            
            if (!reader.IsDBNull(ADRMSEvaluationOrdinal))
                statisticalAnalysis.ADRMSEvaluation = reader.GetString(ADRMSEvaluationOrdinal);
                            int ADMREvaluationOrdinal = reader.GetOrdinal("ADMREvaluation");
            
            if (!reader.IsDBNull(ADMREvaluationOrdinal))
                statisticalAnalysis.ADMREvaluation = reader.GetString(ADMREvaluationOrdinal);
                            int SitePrecisionOrdinal = reader.GetOrdinal("SitePrecision");
            
            if (!reader.IsDBNull(SitePrecisionOrdinal))
                statisticalAnalysis.SitePrecision = reader.GetDecimal(SitePrecisionOrdinal);
                            int FValueOrdinal = reader.GetOrdinal("FValue");
            
            if (!reader.IsDBNull(FValueOrdinal))
                statisticalAnalysis.FValue = reader.GetDecimal(FValueOrdinal);
                            int FCriticalOrdinal = reader.GetOrdinal("FCritical");
            
            if (!reader.IsDBNull(FCriticalOrdinal))
                statisticalAnalysis.FCritical = reader.GetDecimal(FCriticalOrdinal);
                            int TValueOrdinal = reader.GetOrdinal("TValue");
            
            if (!reader.IsDBNull(TValueOrdinal))
                statisticalAnalysis.TValue = reader.GetDecimal(TValueOrdinal);
                            int TCriticalOrdinal = reader.GetOrdinal("TCritical");
            
            if (!reader.IsDBNull(TCriticalOrdinal))
                statisticalAnalysis.TCritical = reader.GetDecimal(TCriticalOrdinal);
                            int FEvaluationOrdinal = reader.GetOrdinal("FEvaluation");
            
            if (!reader.IsDBNull(FEvaluationOrdinal))
                statisticalAnalysis.FEvaluation = reader.GetString(FEvaluationOrdinal);
                            int TEvaluationOrdinal = reader.GetOrdinal("TEvaluation");
            
            if (!reader.IsDBNull(TEvaluationOrdinal))
                statisticalAnalysis.TEvaluation = reader.GetString(TEvaluationOrdinal);
                            int ActionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            
            // ActionRequired is read here even though the insert command never sends it, so its
            // value comes only from what the procedure returns.
            if (!reader.IsDBNull(ActionRequiredOrdinal))
                statisticalAnalysis.ActionRequired = reader.GetString(ActionRequiredOrdinal);
                        // The entity is returned with every non-null column copied. The caller
                        // decides whether to advance the reader and call Construct again for the
                        // next row.
                        return statisticalAnalysis;
        }
    }
}
