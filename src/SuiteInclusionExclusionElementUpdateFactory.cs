/*
 * Builds the stored procedure command that updates one SuiteInclusionExclusionElement, and maps
 * each of its parameter names back to the entity property it came from. ConstructUpdateCommand
 * adds one input parameter per field in a fixed order. For seventeen of the twenty-five parameters
 * it chooses between two AddInParameter overloads: when the field is null it adds the parameter
 * with no value, and otherwise with the field's value. MapDbParameterToBusinessEntityProperty has
 * one case for every parameter the command adds. A new parameter therefore needs a matching case
 * there, or a lookup by its name throws.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class SuiteInclusionExclusionElementUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SuiteInclusionExclusionElement>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SuiteInclusionExclusionElementUpdateFactory class.
        /// </summary>
        public SuiteInclusionExclusionElementUpdateFactory()
            : base()
        {
        }

        #endregion


        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="sIEElement">Reference to SIE element query object.</param>
        /// <returns>SIE element update sql query.</returns>
        public DbCommand ConstructUpdateCommand(Database db, SuiteInclusionExclusionElement sIEElement)
        {
            // The procedure name and every parameter name below must match the stored procedure's
            // declaration, because values are bound by name.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSuiteInclusionExclusionElement");

            // These three are added directly as Int32, with no null branch.
            db.AddInParameter(dbCommand, "suiteInclusionExclusionElementID", DbType.Int32, sIEElement.SuiteInclusionExclusionElementID);
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, sIEElement.SchemeID);
            db.AddInParameter(dbCommand, "jobID", DbType.Int32, sIEElement.JobID);

            // When the field is null the parameter is still added, through the overload that takes
            // no value. The parameter list therefore keeps the same names and order whatever the
            // entity holds.
            if (sIEElement.SpecType == null)
            {
                db.AddInParameter(dbCommand, "specType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "specType", DbType.String, sIEElement.SpecType);
            }

            // elementSymbol, like specType, is sent as a string. An empty string is not null, so
            // it goes through the value branch rather than the no-value one.
            if (sIEElement.ElementSymbol == null)
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String, sIEElement.ElementSymbol);
            }

            // detectionLimit and resultIncrement are typed DbType.String here, so their text is
            // passed on without any numeric conversion in this method.
            if (sIEElement.DetectionLimit == null)
            {
                db.AddInParameter(dbCommand, "detectionLimit", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "detectionLimit", DbType.String, sIEElement.DetectionLimit);
            }

            if (sIEElement.ResultIncrement == null)
            {
                db.AddInParameter(dbCommand, "resultIncrement", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "resultIncrement", DbType.String, sIEElement.ResultIncrement);
            }

            // significantFigure and unitID follow the same null pattern, typed as DbType.Int32.
            if (sIEElement.SignificantFigure == null)
            {
                db.AddInParameter(dbCommand, "significantFigure", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "significantFigure", DbType.Int32, sIEElement.SignificantFigure);
            }

            if (sIEElement.UnitID == null)
            {
                db.AddInParameter(dbCommand, "unitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "unitID", DbType.Int32, sIEElement.UnitID);
            }

            if (sIEElement.ReportedName == null)
            {
                db.AddInParameter(dbCommand, "reportedName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedName", DbType.String, sIEElement.ReportedName);
            }

            // reported is added directly as a Boolean, with no null branch, unlike the fields
            // around it.
            db.AddInParameter(dbCommand, "reported", DbType.Boolean, sIEElement.Reported);

            // flags goes out as DbType.Int64, which is wider than the Int32 used for the IDs.
            if (sIEElement.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int64, sIEElement.Flags);
            }

            // createdOn, createdBy, modifiedOn and modifiedBy are taken from the entity as given.
            // Nothing in this method fills in the current time or user.
            if (sIEElement.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sIEElement.CreatedOn);
            }

            if (sIEElement.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, sIEElement.CreatedBy);
            }

            if (sIEElement.ModifiedOn == null)
            {
                db.AddInParameter(dbCommand, "modifiedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "modifiedOn", DbType.DateTime, sIEElement.ModifiedOn);
            }

            if (sIEElement.ModifiedBy == null)
            {
                db.AddInParameter(dbCommand, "modifiedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "modifiedBy", DbType.String, sIEElement.ModifiedBy);
            }

            // The four display-format strings are added directly, without the null branch used for
            // the other text fields.
            db.AddInParameter(dbCommand, "displayFormat", DbType.String, sIEElement.DisplayFormat);
            db.AddInParameter(dbCommand, "reportedDisplayFormat", DbType.String, sIEElement.ReportedDisplayFormat);
            db.AddInParameter(dbCommand, "minDLDisplay", DbType.String, sIEElement.MinDLDisplay);
            db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String, sIEElement.MaxDLDisplay);

            // The remaining fields return to the null-branch pattern: reportedUnitID and
            // reportOrder as Int32, minDL and maxDL as strings, and printWorkSheet as a Boolean.
            if (sIEElement.ReportedUnitID == null)
            {
                db.AddInParameter(dbCommand, "reportedUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedUnitID", DbType.Int32, sIEElement.ReportedUnitID);
            }

            if (sIEElement.MinDL == null)
            {
                db.AddInParameter(dbCommand, "minDL", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "minDL", DbType.String, sIEElement.MinDL);
            }

            if (sIEElement.MaxDL == null)
            {
                db.AddInParameter(dbCommand, "maxDL", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "maxDL", DbType.String, sIEElement.MaxDL);
            }

            if (sIEElement.PrintWorkSheet == null)
            {
                db.AddInParameter(dbCommand, "printWorkSheet", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "printWorkSheet", DbType.Boolean, sIEElement.PrintWorkSheet);
            }

            if (sIEElement.ReportOrder == null)
            {
                db.AddInParameter(dbCommand, "reportOrder", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportOrder", DbType.Int32, sIEElement.ReportOrder);
            }

            // The command is returned without being executed.
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a stored procedure parameter name to the entity property name. Each case turns the
        /// camelCase parameter name into the PascalCase property name, for example "minDLDisplay"
        /// to "MinDLDisplay".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive, so "MinDL" or "mindl" falls through to the
            // default instead of mapping to MinDL.
            switch (dbParameter)
            {
                case "suiteInclusionExclusionElementID":
                    return "SuiteInclusionExclusionElementID";
                case "schemeID":
                    return "SchemeID";
                case "jobID":
                    return "JobID";
                case "specType":
                    return "SpecType";
                case "elementSymbol":
                    return "ElementSymbol";
                case "detectionLimit":
                    return "DetectionLimit";
                case "resultIncrement":
                    return "ResultIncrement";
                case "significantFigure":
                    return "SignificantFigure";
                case "unitID":
                    return "UnitID";
                case "reportedName":
                    return "ReportedName";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "modifiedOn":
                    return "ModifiedOn";
                case "modifiedBy":
                    return "ModifiedBy";
                case "reportedUnitID":
                    return "ReportedUnitID";
                case "minDL":
                    return "MinDL";
                case "maxDL":
                    return "MaxDL";
                case "printWorkSheet":
                    return "PrintWorkSheet";
                case "reportOrder":
                    return "ReportOrder";
                case "reported":
                    return "Reported";
                case "displayFormat":
                    return "DisplayFormat";
                case "reportedDisplayFormat":
                    return "ReportedDisplayFormat";
                case "minDLDisplay":
                    return "MinDLDisplay";
                case "maxDLDisplay":
                    return "MaxDLDisplay";
                // Any name the command does not add is rejected with an ArgumentException, whose
                // parameter name is the rejected name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
