/*
 * Reads one SuiteInclusionExclusionElement by its integer ID. The selection factory builds a
 * stored-procedure command with a single Int32 input, and Construct maps the returned row into an
 * entity. Construct reads the same core columns as the get-all mapping, each guarded by an
 * IsDBNull check. It also reads four display-format columns, and it reads the detection-limit,
 * reported-unit and worksheet columns through the GetDataValue helper by name. The name mapper
 * knows only the one input parameter and maps it to the property of the same name.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlTypes;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Factory
    /// <summary>
    /// Factory Class to map the result returned from GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementID SP to the
    /// SuiteInclusionExclusionElement business entity
    /// </summary>
    internal sealed class GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementIDFactory : IDomainObjectFactory<SuiteInclusionExclusionElement>
    {
        /// <summary>
        /// Method to construct the object graph
        /// </summary>
        /// <param name="reader">IDataReader Reference</param>
        public SuiteInclusionExclusionElement Construct(IDataReader reader)
        {
            // The entity starts with its constructor defaults. The guarded blocks below leave a
            // property untouched when its column is NULL.
            SuiteInclusionExclusionElement suiteInclusionExclusionElement = new SuiteInclusionExclusionElement();

            // Columns are found by name, so the procedure's column order does not matter, but
            // every name read below must be present in its result set.
            int suiteInclusionExclusionElementIDOrdinal = reader.GetOrdinal("SuiteInclusionExclusionElementID");
            if (!reader.IsDBNull(suiteInclusionExclusionElementIDOrdinal))
            {
                suiteInclusionExclusionElement.SuiteInclusionExclusionElementID = reader.GetInt32(suiteInclusionExclusionElementIDOrdinal);
            }
            int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeIDOrdinal))
            {
                suiteInclusionExclusionElement.SchemeID = reader.GetInt32(schemeIDOrdinal);
            }
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal))
            {
                // JobID is read as a 64-bit integer and the ID columns as 32-bit ones. The typed
                // getters do no conversion, so the column types must match.
                suiteInclusionExclusionElement.JobID = reader.GetInt64(jobIDOrdinal);
            }
            int specTypeOrdinal = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(specTypeOrdinal))
            {
                suiteInclusionExclusionElement.SpecType = reader.GetString(specTypeOrdinal);
            }
            int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbolOrdinal))
            {
                suiteInclusionExclusionElement.ElementSymbol = reader.GetString(elementSymbolOrdinal);
            }
            int detectionLimitOrdinal = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(detectionLimitOrdinal))
            {
                // DetectionLimit and ResultIncrement arrive as strings, kept as the text the
                // procedure returns.
                suiteInclusionExclusionElement.DetectionLimit = reader.GetString(detectionLimitOrdinal);
            }
            int resultIncrementOrdinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(resultIncrementOrdinal))
            {
                suiteInclusionExclusionElement.ResultIncrement = reader.GetString(resultIncrementOrdinal);
            }
            int significantFigureOrdinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(significantFigureOrdinal))
            {
                suiteInclusionExclusionElement.SignificantFigure = reader.GetInt32(significantFigureOrdinal);
            }
            int unitIDOrdinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDOrdinal))
            {
                suiteInclusionExclusionElement.UnitID = reader.GetInt32(unitIDOrdinal);
            }
            int reportedNameOrdinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(reportedNameOrdinal))
            {
                suiteInclusionExclusionElement.ReportedName = reader.GetString(reportedNameOrdinal);
            }
            int reportedOrdinal = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(reportedOrdinal))
            {
                // Reported is read with GetBoolean, so the column must be boolean-typed.
                suiteInclusionExclusionElement.Reported = reader.GetBoolean(reportedOrdinal);
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                // Flags is read as a 64-bit integer, the same width as JobID.
                suiteInclusionExclusionElement.Flags = reader.GetInt64(flagsOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                suiteInclusionExclusionElement.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                suiteInclusionExclusionElement.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int modifiedOnOrdinal = reader.GetOrdinal("ModifiedOn");
            if (!reader.IsDBNull(modifiedOnOrdinal))
            {
                // ModifiedOn and ModifiedBy are set independently, so a row can carry one without
                // the other.
                suiteInclusionExclusionElement.ModifiedOn = reader.GetDateTime(modifiedOnOrdinal);
            }
            int modifiedByOrdinal = reader.GetOrdinal("ModifiedBy");
            if (!reader.IsDBNull(modifiedByOrdinal))
            {
                suiteInclusionExclusionElement.ModifiedBy = reader.GetString(modifiedByOrdinal);
            }
            // From here the columns are fetched through GetDataValue<T> by column name instead of
            // a GetOrdinal and IsDBNull pair. DisplayFormat, ReportedDisplayFormat, MinDLDisplay
            // and MaxDLDisplay are read only by this mapping, not by the get-all one.
            suiteInclusionExclusionElement.DisplayFormat = reader.GetDataValue<String>("DisplayFormat");
            suiteInclusionExclusionElement.ReportedDisplayFormat = reader.GetDataValue<String>("ReportedDisplayFormat");
            suiteInclusionExclusionElement.MinDLDisplay = reader.GetDataValue<String>("MinDLDisplay");
            suiteInclusionExclusionElement.MaxDLDisplay = reader.GetDataValue<String>("MaxDLDisplay");
            // ReportedUnitID and PrintWorkSheet are requested with nullable type arguments,
            // Nullable<Int32> and Nullable<Boolean>, and assigned straight to the entity.
            suiteInclusionExclusionElement.ReportedUnitID = reader.GetDataValue<System.Nullable<Int32>>("ReportedUnitID");
            // MinDL and MaxDL are requested as strings, the same type the get-all mapping uses for
            // them.
            suiteInclusionExclusionElement.MinDL = reader.GetDataValue<String>("MinDL");
            suiteInclusionExclusionElement.MaxDL = reader.GetDataValue<String>("MaxDL");
            suiteInclusionExclusionElement.PrintWorkSheet = reader.GetDataValue<System.Nullable<Boolean>>("PrintWorkSheet");
            // ReportOrder uses the explicit IsDBNull guard again, so a NULL order leaves the
            // default value.
            int reportOrderOrdinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(reportOrderOrdinal))
            {
                suiteInclusionExclusionElement.ReportOrder = reader.GetInt32(reportOrderOrdinal);
            }

            // The entity returned here has the display-format properties filled in as well, which
            // the get-all mapping does not set.
            return suiteInclusionExclusionElement;
        }
    }
    #endregion

    #region SelectionFactory
    /// <summary>
    /// Factory class for getting result from GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementID Stored Procedure
    /// </summary>
    internal sealed class GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementIDSelectionFactory : ISelectionFactory<Int32>
    {
        /// <summary>
        /// GetStoredProcCommand only names the procedure. The ID is then attached as the
        /// procedure's one input, so a row is chosen only through this value.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, Int32 SuiteInclusionExclusionElementID)
        {
            DbCommand cmd  = db.GetStoredProcCommand("GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementID");

            // The parameter name must match the procedure's parameter, and it is the same string
            // the mapper below accepts.
            db.AddInParameter(cmd, "SuiteInclusionExclusionElementID", DbType.Int32, SuiteInclusionExclusionElementID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The == comparison is ordinal and case-sensitive. For example,
            // "SuiteInclusionExclusionElementID" maps to itself, while
            // "suiteInclusionExclusionElementID" falls to the exception.
            if (dbParameter == "SuiteInclusionExclusionElementID")
                return "SuiteInclusionExclusionElementID";
            else
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
   }
    #endregion
}
