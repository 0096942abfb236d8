/*
 * Builds the UpdateSpecElement stored procedure command from a SpecElement. It also maps parameter
 * names reported in database errors back to SpecElement property names. Its parameter handling
 * mirrors the insert factory's, except that the key goes in as an input and there is no output
 * parameter or SetNewID step.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class SpecElementUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SpecElement>
    {
        public SpecElementUpdateFactory() {}

        /// <summary>
        /// All sixteen data parameters are sent on every update, so the procedure receives the
        /// entity's full state rather than only the fields that changed. A property left null is
        /// sent without a value, but its parameter is still present.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, SpecElement specElement)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("UpdateSpecElement");

            // The key is sent first and is the only parameter added without a HasValue or null
            // test, so it always carries the entity's current SpecElementID.
            db.AddInParameter(command, "specElementID", DbType.Int32, specElement.SpecElementID);

            // The same pattern repeats for each field: an empty nullable or a null string uses the
            // overload without a value argument; otherwise the value is passed with the stated
            // DbType.
            if (specElement.SpecID.HasValue == false)
            {
                db.AddInParameter(command, "specID", DbType.Int64);
            }
            else
            {
                // SpecID goes as Int64 and the remaining IDs as Int32, the same widths the insert
                // factory uses.
                db.AddInParameter(command, "specID", DbType.Int64,specElement.SpecID);
            }

            // Only null counts as missing for strings, so an empty string is sent as a value.
            if (specElement.SpecElementName == null)
            {
                db.AddInParameter(command, "specElementName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "specElementName", DbType.String,specElement.SpecElementName);
            }

            if (specElement.DigestCode == null)
            {
                db.AddInParameter(command, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "digestCode", DbType.String,specElement.DigestCode);
            }

            if (specElement.ElementSymbol == null)
            {
                db.AddInParameter(command, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "elementSymbol", DbType.String,specElement.ElementSymbol);
            }

            if (specElement.SchemeID.HasValue == false)
            {
                db.AddInParameter(command, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "schemeID", DbType.Int32,specElement.SchemeID);
            }

            if (specElement.ElementID.HasValue == false)
            {
                db.AddInParameter(command, "elementID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "elementID", DbType.Int32,specElement.ElementID);
            }

            if (specElement.DisplayOrder.HasValue == false)
            {
                db.AddInParameter(command, "displayOrder", DbType.Int32);
            }
            else
            {
                // DisplayOrder is sent as Int32, matching the insert factory.
                db.AddInParameter(command, "displayOrder", DbType.Int32,specElement.DisplayOrder);
            }

            if (specElement.DisplayFormat == null)
            {
                db.AddInParameter(command, "displayFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "displayFormat", DbType.String,specElement.DisplayFormat);
            }

            if (specElement.TransformationRule == null)
            {
                db.AddInParameter(command, "transformationRule", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "transformationRule", DbType.String,specElement.TransformationRule);
            }

            // Flags is passed as one whole Int32 value, and no individual bits are read or set
            // here.
            if (specElement.Flags.HasValue == false)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32,specElement.Flags);
            }

            if (specElement.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String,specElement.CreatedBy);
            }

            // CreatedBy and CreatedOn are sent on update as well, with whatever values the entity
            // holds.
            if (specElement.CreatedOn.HasValue == false)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime,specElement.CreatedOn);
            }

            if (specElement.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String,specElement.LastUpdatedBy);
            }

            // LastUpdatedBy and LastUpdatedOn are not stamped here, so the entity's own values are
            // sent as they are.
            if (specElement.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime,specElement.LastUpdatedOn);
            }

            if (specElement.ReportFormat == null)
            {
                db.AddInParameter(command, "reportFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "reportFormat", DbType.String,specElement.ReportFormat);
            }

            // ReportFormatPriority is tested on its own, so it can carry a value even when
            // ReportFormat was sent empty.
            if (specElement.ReportFormatPriority.HasValue == false)
            {
                db.AddInParameter(command, "reportFormatPriority", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "reportFormatPriority", DbType.Int32,specElement.ReportFormatPriority);
            }

            // Returned unexecuted; unlike the insert command, it has no output to read back
            // afterwards.
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matches exactly and case-sensitively on the same seventeen names the insert factory
            // maps. For example, "lastUpdatedOn" gives "LastUpdatedOn". Any other name throws
            // ArgumentException with that name as ParamName.
            switch (dbParameter)
            {
                case "specElementID":
                    return "SpecElementID";
                case "specID":
                    return "SpecID";
                case "specElementName":
                    return "SpecElementName";
                case "digestCode":
                    return "DigestCode";
                case "elementSymbol":
                    return "ElementSymbol";
                case "schemeID":
                    return "SchemeID";
                case "elementID":
                    return "ElementID";
                case "displayOrder":
                    return "DisplayOrder";
                case "displayFormat":
                    return "DisplayFormat";
                case "transformationRule":
                    return "TransformationRule";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "reportFormat":
                    return "ReportFormat";
                case "reportFormatPriority":
                    return "ReportFormatPriority";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
