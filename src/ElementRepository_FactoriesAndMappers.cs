/*
 * Builds the stored-procedure commands and row readers that ElementRepository hands to its base
 * class. The update factory binds every Element property as a parameter and maps those parameter
 * names back to property names, which the repository uses to label validation errors. The three
 * row factories read the same 26 columns by name into a new Element, leaving any NULL column at
 * the property's initial value. Each selection factory builds one query command from its criteria
 * and has a small name map of its own covering at most its own parameter, so the names a procedure
 * raises must match the spelling bound here.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region IUpdateFactory, IInsertFactory

    /// <summary>
    /// Serves both as the UpdateElement command builder and as the name mapper HandleSqlException
    /// uses when Save fails.
    /// </summary>
    class ElementUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Element>
    {
        /// <summary>
        /// Binds all 26 Element properties as input parameters of UpdateElement. Each nullable or
        /// reference property is added without a value when it is null and with its value
        /// otherwise; elementID, locationID, reported and unitID have no null branch.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Element element)
        {
            // The names bound below are the same strings MapDbParameterToBusinessEntityProperty
            // expects, so renaming one means renaming its case there too.
            DbCommand updateElementCommand = db.GetStoredProcCommand("UpdateElement");
            // Checked with HasValue: an unset flag goes as a typed Boolean parameter with no value
            // rather than as false.
            if (!element.Active.HasValue)
                db.AddInParameter(updateElementCommand, "active", DbType.Boolean);
            else
                db.AddInParameter(updateElementCommand, "active", DbType.Boolean, element.Active);

            if (!element.AllowNegatives.HasValue)
                db.AddInParameter(updateElementCommand, "allowNegatives", DbType.Boolean);
            else
                db.AddInParameter(updateElementCommand, "allowNegatives", DbType.Boolean, element.AllowNegatives);

            // Reference-type properties are tested against null only; an empty string is not null
            // and is sent as given.
            if (element.AnalysisCode == null)
                db.AddInParameter(updateElementCommand, "analysisCode", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "analysisCode", DbType.String, element.AnalysisCode);

            if (element.CreatedBy == null)
                db.AddInParameter(updateElementCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "createdBy", DbType.String, element.CreatedBy);

            // CreatedOn and CreatedBy are bound on update too, so the procedure receives whatever
            // the entity carries for them.
            if (!element.CreatedOn.HasValue)
                db.AddInParameter(updateElementCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(updateElementCommand, "createdOn", DbType.DateTime, element.CreatedOn);

            if (element.DetectionLimit == null)
                db.AddInParameter(updateElementCommand, "detectionLimit", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "detectionLimit", DbType.String, element.DetectionLimit);

            if (element.DigestCode == null)
                db.AddInParameter(updateElementCommand, "digestCode", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "digestCode", DbType.String, element.DigestCode);

            // elementID is passed straight from the property, like locationID, reported and
            // unitID, unlike the optional columns around it.
            db.AddInParameter(updateElementCommand, "elementID", DbType.Int32, element.ElementID);

            if (element.ElementName == null)
                db.AddInParameter(updateElementCommand, "elementName", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "elementName", DbType.String, element.ElementName);

            if (element.ElementSymbol == null)
                db.AddInParameter(updateElementCommand, "elementSymbol", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "elementSymbol", DbType.String, element.ElementSymbol);

            // Integer columns bound as DbType.Int32 here are read back with GetInt32 by the row
            // factories, so both sides agree on width.
            if (!element.EquationID.HasValue)
                db.AddInParameter(updateElementCommand, "equationID", DbType.Int32);
            else
                db.AddInParameter(updateElementCommand, "equationID", DbType.Int32, element.EquationID);

            if (!element.Flags.HasValue)
                db.AddInParameter(updateElementCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(updateElementCommand, "flags", DbType.Int32, element.Flags);

            if (element.LastUpdatedBy == null)
                db.AddInParameter(updateElementCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "lastUpdatedBy", DbType.String, element.LastUpdatedBy);

            // LastUpdatedOn and LastUpdatedBy also come from the entity; nothing here stamps the
            // current time or user.
            if (!element.LastUpdatedOn.HasValue)
                db.AddInParameter(updateElementCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(updateElementCommand, "lastUpdatedOn", DbType.DateTime, element.LastUpdatedOn);

            db.AddInParameter(updateElementCommand, "locationID", DbType.Int32, element.LocationID);

            if (!element.PrintWorkSheet.HasValue)
                db.AddInParameter(updateElementCommand, "printWorkSheet", DbType.Boolean);
            else
                db.AddInParameter(updateElementCommand, "printWorkSheet", DbType.Boolean, element.PrintWorkSheet);

            db.AddInParameter(updateElementCommand, "reported", DbType.Boolean, element.Reported);

            if (element.ReportedName == null)
                db.AddInParameter(updateElementCommand, "reportedName", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "reportedName", DbType.String, element.ReportedName);

            // ReportOrder and SignificantFigure are sent with a value only when the entity has
            // one; otherwise their parameters go without a value.
            if (!element.ReportOrder.HasValue)
                db.AddInParameter(updateElementCommand, "reportOrder", DbType.Int32);
            else
                db.AddInParameter(updateElementCommand, "reportOrder", DbType.Int32, element.ReportOrder);

            // ResultIncrement, WeightColumn, MinDL and MaxDL are bound as strings, not numbers, so
            // any numeric format is whatever text the entity holds.
            if (element.ResultIncrement == null)
                db.AddInParameter(updateElementCommand, "resultIncrement", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "resultIncrement", DbType.String, element.ResultIncrement);

            if (!element.SignificantFigure.HasValue)
                db.AddInParameter(updateElementCommand, "significantFigure", DbType.Int32);
            else
                db.AddInParameter(updateElementCommand, "significantFigure", DbType.Int32, element.SignificantFigure);

            db.AddInParameter(updateElementCommand, "unitID", DbType.Int32, element.UnitID);

            if (element.WeightColumn == null)
                db.AddInParameter(updateElementCommand, "weightColumn", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "weightColumn", DbType.String, element.WeightColumn);

            if (element.MinDL == null)
                db.AddInParameter(updateElementCommand, "minDL", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "minDL", DbType.String, element.MinDL);

            if (element.MaxDL == null)
                db.AddInParameter(updateElementCommand, "maxDL", DbType.String);
            else
                db.AddInParameter(updateElementCommand, "maxDL", DbType.String, element.MaxDL);

            // DivisionID is the one Int16 parameter, matching the GetInt16 read in each row
            // factory and the Int16? divisionID search criterion.
            if (!element.DivisionID.HasValue)
                db.AddInParameter(updateElementCommand, "divisionID", DbType.Int16);
            else
                db.AddInParameter(updateElementCommand, "divisionID", DbType.Int16, element.DivisionID);

            // The command is returned unexecuted; running it is left to the caller.
            return updateElementCommand;
        }

        /// <summary>
        /// Translates a parameter name from a raised validation message into the Element property
        /// name for the 26 names bound above; each result is the parameter name with its first
        /// letter upper-cased, so "minDL" gives "MinDL". Matching is an exact, case-sensitive
        /// switch, so "ElementName" falls to default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "allowNegatives":
                    return "AllowNegatives";
                case "analysisCode":
                    return "AnalysisCode";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "detectionLimit":
                    return "DetectionLimit";
                case "digestCode":
                    return "DigestCode";
                case "elementID":
                    return "ElementID";
                case "elementName":
                    return "ElementName";
                case "elementSymbol":
                    return "ElementSymbol";
                case "equationID":
                    return "EquationID";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "printWorkSheet":
                    return "PrintWorkSheet";
                case "reported":
                    return "Reported";
                case "reportedName":
                    return "ReportedName";
                case "reportOrder":
                    return "ReportOrder";
                case "resultIncrement":
                    return "ResultIncrement";
                case "significantFigure":
                    return "SignificantFigure";
                case "unitID":
                    return "UnitID";
                case "weightColumn":
                    return "WeightColumn";
                case "minDL":
                    return "MinDL";
                case "maxDL":
                    return "MaxDL";
                case "divisionID":
                    return "DivisionID";
                default:
                    // Any other name throws ArgumentException with dbParameter as the parameter
                    // name, which HandleSqlException then surfaces in place of
                    // RepositoryValidationException.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion

    #region IDomainObjectFactory

    /// <summary>
    /// Row reader for GetAllFromElement; it expects all 26 Element columns in the result set, in
    /// any order.
    /// </summary>
    class GetAllFromElementFactory : IDomainObjectFactory<Element>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Reads the reader's current row without calling Read, so advancing the reader stays with
        /// the caller. Every column is located by name, and a column missing from the result set
        /// makes GetOrdinal throw IndexOutOfRangeException.
        /// </summary>
        public Element Construct(IDataReader reader)
        {
            // Starts from a fresh Element, so any column that is NULL leaves its property at the
            // value the Element constructor gives it.
            Element element = new Element();
            int ordinalActive = reader.GetOrdinal("Active");
            // IsDBNull must come first, since GetBoolean and the other typed getters throw on a
            // NULL value.
            if (!reader.IsDBNull(ordinalActive))
                element.Active = reader.GetBoolean(ordinalActive);

            int ordinalAllowNegatives = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(ordinalAllowNegatives))
                element.AllowNegatives = reader.GetBoolean(ordinalAllowNegatives);

            // String columns are read with GetString, so the column must hold character data.
            int ordinalAnalysisCode = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinalAnalysisCode))
                element.AnalysisCode = reader.GetString(ordinalAnalysisCode);

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
                element.CreatedBy = reader.GetString(ordinalCreatedBy);

            // GetDateTime needs a date-time column; the typed getters do not convert, so a column
            // of another type throws InvalidCastException.
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
                element.CreatedOn = reader.GetDateTime(ordinalCreatedOn);

            // DetectionLimit is text in the result set, matching the string parameter both the
            // update factory and the search use for it.
            int ordinalDetectionLimit = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(ordinalDetectionLimit))
                element.DetectionLimit = reader.GetString(ordinalDetectionLimit);

            int ordinalDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinalDigestCode))
                element.DigestCode = reader.GetString(ordinalDigestCode);

            // ElementID is read like any other column, so a NULL key would leave the property
            // unset rather than fail.
            int ordinalElementID = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinalElementID))
                element.ElementID = reader.GetInt32(ordinalElementID);

            int ordinalElementName = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinalElementName))
                element.ElementName = reader.GetString(ordinalElementName);

            int ordinalElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinalElementSymbol))
                element.ElementSymbol = reader.GetString(ordinalElementSymbol);

            int ordinalEquationID = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinalEquationID))
                element.EquationID = reader.GetInt32(ordinalEquationID);

            // Flags is read as a plain Int32; no bit decoding happens here.
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
                element.Flags = reader.GetInt32(ordinalFlags);

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
                element.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
                element.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
                element.LocationID = reader.GetInt32(ordinalLocationID);

            int ordinalPrintWorkSheet = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(ordinalPrintWorkSheet))
                element.PrintWorkSheet = reader.GetBoolean(ordinalPrintWorkSheet);

            // Reported is read under a NULL guard here even though the update factory binds it
            // with no null branch.
            int ordinalReported = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(ordinalReported))
                element.Reported = reader.GetBoolean(ordinalReported);

            int ordinalReportedName = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinalReportedName))
                element.ReportedName = reader.GetString(ordinalReportedName);

            int ordinalReportOrder = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinalReportOrder))
                element.ReportOrder = reader.GetInt32(ordinalReportOrder);

            int ordinalResultIncrement = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinalResultIncrement))
                element.ResultIncrement = reader.GetString(ordinalResultIncrement);

            // SignificantFigure is a 32-bit read; a smallint or tinyint column would make GetInt32
            // throw InvalidCastException.
            int ordinalSignificantFigure = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinalSignificantFigure))
                element.SignificantFigure = reader.GetInt32(ordinalSignificantFigure);

            int ordinalUnitID = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinalUnitID))
                element.UnitID = reader.GetInt32(ordinalUnitID);

            int ordinalWeightColumn = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(ordinalWeightColumn))
                element.WeightColumn = reader.GetString(ordinalWeightColumn);

            int ordinalMinDL = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(ordinalMinDL))
                element.MinDL = reader.GetString(ordinalMinDL);

            int ordinalMaxDL = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(ordinalMaxDL))
                element.MaxDL = reader.GetString(ordinalMaxDL);

            // DivisionID must be a 16-bit integer column; GetInt16 will not read an int column.
            int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinalDivisionID))
                element.DivisionID = reader.GetInt16(ordinalDivisionID);

            // Returns the filled Element; nothing is kept between calls, so one instance can read
            // any number of rows.
            return element;
        }

        #endregion
    }

    #endregion

    #region ISelectionFactory

    /// <summary>
    /// Builds the command for GetAllFromElement, which takes no parameters.
    /// </summary>
    sealed class GetAllFromElementSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region ISelectionCriteriaMapper Members

        /// <summary>
        /// nullableIdentity is ignored; it only satisfies the
        /// ISelectionFactory&lt;NullableIdentity&gt; signature.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // GetStoredProcCommand only creates the command; no parameters are added.
            return db.GetStoredProcCommand("GetAllFromElement");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters to name, so every lookup throws ArgumentException; a
            // validation error raised by GetAllFromElement therefore surfaces from
            // HandleSqlException as this ArgumentException.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }

    #endregion

    #region IDomainObjectFactory

    /// <summary>
    /// Row reader for GetElementByDigestCode; it reads the same 26 columns as
    /// GetAllFromElementFactory in a different order, which has no effect since each is found by
    /// name.
    /// </summary>
    sealed class GetElementByDigestCodeFactory : IDomainObjectFactory<Element>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Fills a new Element from the current row; the result set must include every column read
        /// below, whatever other columns the procedure returns.
        /// </summary>
        public Element Construct(IDataReader reader)
        {
            // Columns left NULL keep the Element's initial values, as in the other row factories.
            Element element = new Element();
            int ordinalActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinalActive))
                element.Active = reader.GetBoolean(ordinalActive);

            int ordinalAllowNegatives = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(ordinalAllowNegatives))
                element.AllowNegatives = reader.GetBoolean(ordinalAllowNegatives);

            int ordinalElementID = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinalElementID))
                element.ElementID = reader.GetInt32(ordinalElementID);

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
                element.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
                element.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);

            int ordinalAnalysisCode = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinalAnalysisCode))
                element.AnalysisCode = reader.GetString(ordinalAnalysisCode);

            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
                element.LocationID = reader.GetInt32(ordinalLocationID);

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
                element.CreatedOn = reader.GetDateTime(ordinalCreatedOn);

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
                element.CreatedBy = reader.GetString(ordinalCreatedBy);

            int ordinalDetectionLimit = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(ordinalDetectionLimit))
                element.DetectionLimit = reader.GetString(ordinalDetectionLimit);

            // DigestCode is read back even though rows were selected by it; the stored value, not
            // the search argument, fills the property.
            int ordinalDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinalDigestCode))
                element.DigestCode = reader.GetString(ordinalDigestCode);

            int ordinalElementName = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinalElementName))
                element.ElementName = reader.GetString(ordinalElementName);

            int ordinalElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinalElementSymbol))
                element.ElementSymbol = reader.GetString(ordinalElementSymbol);

            int ordinalReportedName = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinalReportedName))
                element.ReportedName = reader.GetString(ordinalReportedName);

            int ordinalResultIncrement = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinalResultIncrement))
                element.ResultIncrement = reader.GetString(ordinalResultIncrement);

            int ordinalWeightColumn = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(ordinalWeightColumn))
                element.WeightColumn = reader.GetString(ordinalWeightColumn);

            // EquationID, Flags, ReportOrder, SignificantFigure and UnitID are all read as 32-bit
            // integers, matching the Int32 parameters the update factory binds for them.
            int ordinalEquationID = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinalEquationID))
                element.EquationID = reader.GetInt32(ordinalEquationID);

            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
                element.Flags = reader.GetInt32(ordinalFlags);

            int ordinalReportOrder = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinalReportOrder))
                element.ReportOrder = reader.GetInt32(ordinalReportOrder);

            int ordinalSignificantFigure = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinalSignificantFigure))
                element.SignificantFigure = reader.GetInt32(ordinalSignificantFigure);

            int ordinalUnitID = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinalUnitID))
                element.UnitID = reader.GetInt32(ordinalUnitID);

            int ordinalPrintWorkSheet = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(ordinalPrintWorkSheet))
                element.PrintWorkSheet = reader.GetBoolean(ordinalPrintWorkSheet);

            int ordinalReported = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(ordinalReported))
                element.Reported = reader.GetBoolean(ordinalReported);

            int ordinalMinDL = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(ordinalMinDL))
                element.MinDL = reader.GetString(ordinalMinDL);

            int ordinalMaxDL = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(ordinalMaxDL))
                element.MaxDL = reader.GetString(ordinalMaxDL);

            // As in every row factory, DivisionID alone is read with GetInt16.
            int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinalDivisionID))
                element.DivisionID = reader.GetInt16(ordinalDivisionID);

            return element;
        }

        #endregion
    }

    #endregion

    #region ISelectionFactory

    /// <summary>
    /// Builds the GetElementByDigestCode query from a single digest-code string and names its one
    /// parameter for error mapping.
    /// </summary>
    sealed class GetElementByDigestCodeSelectionFactory : ISelectionFactory<string>
    {
        #region ISelectionCriteriaMapper Members
        /// <summary>
        /// digestCode is passed through as given; a null argument reaches AddInParameter as a null
        /// value.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, String digestCode)
        {
            DbCommand getElementByDigestCodeCommand = db.GetStoredProcCommand("GetElementByDigestCode");
            // The parameter is named "DigestCode" with a capital D, unlike "digestCode" in
            // UpdateElement; the mapper below keys on this spelling.
            db.AddInParameter(getElementByDigestCodeCommand, "DigestCode", DbType.String, digestCode);
            return getElementByDigestCodeCommand;
        }

        /// <summary>
        /// Only "DigestCode" is known; the lower-case "digestCode" that UpdateElement uses falls to
        /// default, because the switch is case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "DigestCode":
                    // Returns the name in lower camel case, "digestCode", unlike the update mapper,
                    // which returns "DigestCode".
                    return "digestCode";
                // An unknown name throws ArgumentException, which then takes the place of a
                // RepositoryValidationException.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }

    #endregion

    #region IDomainObjectFactory

    /// <summary>
    /// Row reader for GetElementByElementID; its columns and reads match
    /// GetElementByDigestCodeFactory one for one.
    /// </summary>
    sealed class GetElementByElementIDFactory : IDomainObjectFactory<Element>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Maps the current row only; whether a row exists at all is for the caller to settle
        /// before calling.
        /// </summary>
        public Element Construct(IDataReader reader)
        {
            Element element = new Element();
            // GetOrdinal runs inside Construct, so each call repeats the 26 name lookups.
            int ordinalActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinalActive))
                element.Active = reader.GetBoolean(ordinalActive);

            // AllowNegatives, like Active, is read with GetBoolean only when the column is not
            // NULL.
            int ordinalAllowNegatives = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(ordinalAllowNegatives))
                element.AllowNegatives = reader.GetBoolean(ordinalAllowNegatives);

            int ordinalElementID = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinalElementID))
                element.ElementID = reader.GetInt32(ordinalElementID);

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
                element.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
                element.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);

            int ordinalAnalysisCode = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinalAnalysisCode))
                element.AnalysisCode = reader.GetString(ordinalAnalysisCode);

            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
                element.LocationID = reader.GetInt32(ordinalLocationID);

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
                element.CreatedOn = reader.GetDateTime(ordinalCreatedOn);

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
                element.CreatedBy = reader.GetString(ordinalCreatedBy);

            int ordinalDetectionLimit = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(ordinalDetectionLimit))
                element.DetectionLimit = reader.GetString(ordinalDetectionLimit);

            int ordinalDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinalDigestCode))
                element.DigestCode = reader.GetString(ordinalDigestCode);

            // ElementName and ElementSymbol are strings; a NULL name leaves ElementName as the
            // Element constructor set it.
            int ordinalElementName = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinalElementName))
                element.ElementName = reader.GetString(ordinalElementName);

            int ordinalElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinalElementSymbol))
                element.ElementSymbol = reader.GetString(ordinalElementSymbol);

            int ordinalReportedName = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinalReportedName))
                element.ReportedName = reader.GetString(ordinalReportedName);

            int ordinalResultIncrement = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinalResultIncrement))
                element.ResultIncrement = reader.GetString(ordinalResultIncrement);

            int ordinalWeightColumn = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(ordinalWeightColumn))
                element.WeightColumn = reader.GetString(ordinalWeightColumn);

            int ordinalEquationID = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinalEquationID))
                element.EquationID = reader.GetInt32(ordinalEquationID);

            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
                element.Flags = reader.GetInt32(ordinalFlags);

            int ordinalReportOrder = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinalReportOrder))
                element.ReportOrder = reader.GetInt32(ordinalReportOrder);

            int ordinalSignificantFigure = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinalSignificantFigure))
                element.SignificantFigure = reader.GetInt32(ordinalSignificantFigure);

            int ordinalUnitID = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinalUnitID))
                element.UnitID = reader.GetInt32(ordinalUnitID);

            // PrintWorkSheet and Reported are read with GetBoolean; a NULL skips the assignment.
            int ordinalPrintWorkSheet = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(ordinalPrintWorkSheet))
                element.PrintWorkSheet = reader.GetBoolean(ordinalPrintWorkSheet);

            int ordinalReported = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(ordinalReported))
                element.Reported = reader.GetBoolean(ordinalReported);

            int ordinalMinDL = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(ordinalMinDL))
                element.MinDL = reader.GetString(ordinalMinDL);

            int ordinalMaxDL = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(ordinalMaxDL))
                element.MaxDL = reader.GetString(ordinalMaxDL);

            // DivisionID is read as Int16, as in the other two row factories.
            int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinalDivisionID))
                element.DivisionID = reader.GetInt16(ordinalDivisionID);

            return element;
        }

        #endregion
    }

    #endregion

    #region ISelectionFactory

    /// <summary>
    /// Builds the GetElementByElementID query from one integer key.
    /// </summary>
    sealed class GetElementByElementIDSelectionFactory : ISelectionFactory<int>
    {
        #region ISelectionCriteriaMapper Members
        /// <summary>
        /// elementID arrives as the int that GetElementByElementID in the repository passes through
        /// unchanged.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, Int32 elementID)
        {
            DbCommand getElementByElementIDCommand = db.GetStoredProcCommand("GetElementByElementID");
            // The key is bound as "elementID" with DbType.Int32, the same name and type
            // UpdateElement uses for it.
            db.AddInParameter(getElementByElementIDCommand, "elementID", DbType.Int32, elementID);
            return getElementByElementIDCommand;
        }

        /// <summary>
        /// Maps only "elementID" and returns it unchanged, whereas the update mapper turns the same
        /// name into "ElementID".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "elementID":
                    return "elementID";
                // Any other name throws ArgumentException, so a validation error naming another
                // parameter comes out of HandleSqlException as that exception.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }

    #endregion
}
