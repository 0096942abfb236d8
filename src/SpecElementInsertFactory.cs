/*
 * Builds the InsertSpecElement stored procedure command from a SpecElement, then reads the new key
 * back after execution. ConstructInsertCommand adds sixteen input parameters and one output
 * parameter. SetNewID reads the output value from that command, so it must run only after the same
 * command has been executed. MapDbParameterToBusinessEntityProperty turns a parameter name
 * reported in an error back into the SpecElement property name, and it covers the output key as
 * well as every input.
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
    internal sealed class SpecElementInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SpecElement>
    {
        public SpecElementInsertFactory()
        {
        }

        /// <summary>
        /// Each property is tested before its parameter is added. An empty nullable or a null
        /// string uses the AddInParameter overload with no value argument; otherwise the value is
        /// passed. Either way every parameter is added, so the procedure always receives the full
        /// set of sixteen inputs. SpecElementID is not sent, because it comes back through the
        /// output parameter.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db,  SpecElement specElement)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("InsertSpecElement");

            // SpecID is sent as Int64, the same width as the Int64? specID filter in the
            // repository's search. SchemeID and ElementID go as Int32.
            if (specElement.SpecID.HasValue == false)
            {
                        db.AddInParameter(command, "specID", DbType.Int64);
            }
            else
            {
                        db.AddInParameter(command, "specID", DbType.Int64,specElement.SpecID);
            }

            // Strings are tested against null only, so an empty string is sent as a value, not as
            // a missing one.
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

            // DisplayOrder is sent as Int32 here, wider than the 16-bit DisplayOrder of
            // SpecGroupRule.
            if (specElement.DisplayOrder.HasValue == false)
            {
                        db.AddInParameter(command, "displayOrder", DbType.Int32);
            }
            else
            {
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

            // Flags is passed as one whole Int32, and no individual bits are read or set here.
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

            // The audit fields are taken from the entity as they stand. Nothing in this factory
            // fills in a current user or time.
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

            if (specElement.LastUpdatedOn.HasValue == false)
            {
                        db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                        db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime,specElement.LastUpdatedOn);
            }

            // ReportFormat and ReportFormatPriority each get their own null test, so either can be
            // sent without the other.
            if (specElement.ReportFormat == null)
            {
                        db.AddInParameter(command, "reportFormat", DbType.String);
            }
            else
            {
                        db.AddInParameter(command, "reportFormat", DbType.String,specElement.ReportFormat);
            }

            if (specElement.ReportFormatPriority.HasValue == false)
            {
                        db.AddInParameter(command, "reportFormatPriority", DbType.Int32);
            }
            else
            {
                        db.AddInParameter(command, "reportFormatPriority", DbType.Int32,specElement.ReportFormatPriority);
            }

            // Output parameter for the generated key; size 4 is the byte width of an Int32.
            db.AddOutParameter(command, "specElementID", DbType.Int32, 4);

            // The command is returned unexecuted, and the caller must run it before calling
            // SetNewID.
            return command;
        }

        /// <summary>
        /// Call this only after the command from ConstructInsertCommand has run, passing that same
        /// command. The value is unboxed with an int cast, so a DBNull output would throw
        /// InvalidCastException instead of leaving SpecElementID unset.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SpecElement specElement)
        {
            var specElementIDField = (int)db.GetParameterValue(command, "SpecElementID");
            specElement.SpecElementID = specElementIDField;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch matches names exactly and case-sensitively. For example, a validation
            // error naming "schemeID" is reported against "SchemeID". An unknown name throws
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
