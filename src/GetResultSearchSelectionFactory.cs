/*
 * Turns a GetResultSearchIdentity into a command for the GetResultSearch stored procedure. It adds
 * one typed input parameter per criterion, paging value and sort key, and maps parameter names
 * back to entity property names. The class holds no state, so one instance can build any number of
 * commands.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultSearchSelectionFactory : ISelectionFactory<GetResultSearchIdentity>
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Returns a fixed name for each known parameter; several differ from the input in case,
        /// for example "locationID" gives "LocationID" and "digestcode" gives "Digestcode".
        /// Matching is case-sensitive, so an input of "LocationID" falls through to the default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "resultID": return "resultID";
                case "sampleID": return "sampleID";
                case "jobID": return "jobID";
                case "flags": return "flags";
                case "flagsOperator": return "flagsOperator";
                case "locationID": return "LocationID";
                case "elementID": return "elementID";
                case "reportedUnitID": return "reportedUnitID";
                case "equationID": return "equationID";
                case "digestcode": return "Digestcode";
                case "analysiscode": return "Analysiscode";
                case "elementName": return "ElementName";
                case "testID": return "TestID";
                case "elementSymbol": return "ElementSymbol";
                case "currentPage": return "CurrentPage";
                case "sortBy": return "SortBy";
                default:
                    // The message comes from GenericResources.InvalidParameterName formatted with
                    // no arguments, so that resource must contain no placeholders or string.Format
                    // throws FormatException. The rejected name becomes the exception's ParamName.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                                      GenericResources.InvalidParameterName,
                                      new object[] { }), dbParameter);
            }
        }

        #endregion

        #region ISelectionFactory<GetResultSearchIdentity> Members

        /// <summary>
        /// Reads every property of the identity without any null check, so domainObject itself must
        /// not be null.
        /// </summary>
        public DbCommand ConstructSelectCommand(
            Database db,
            GetResultSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetResultSearch");

            // Each nullable value is passed as is with an explicit DbType, so a null criterion
            // still adds a parameter of the declared type.
            db.AddInParameter(cmd, "resultID", DbType.Int64, domainObject.ResultID);
            db.AddInParameter(cmd, "sampleID", DbType.Int64, domainObject.SampleID);
            db.AddInParameter(cmd, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(cmd, "elementID", DbType.Int32, domainObject.ElementID);
            db.AddInParameter(cmd, "equationID", DbType.Int32, domainObject.EquationID);
            db.AddInParameter(cmd, "reportedUnitID", DbType.Int32, domainObject.ReportedUnitID);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "digestcode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(cmd, "analysiscode", DbType.String, domainObject.AnalysisCode);
            db.AddInParameter(cmd, "elementName", DbType.String, domainObject.ElementName);
            db.AddInParameter(cmd, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            // flags and flagsOperator are declared as Int32 to match their nullable int values.
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(cmd, "testID", DbType.Int64, domainObject.TestID);
            // Paging and sort values are forwarded without range checks, so a zero or negative
            // page size reaches the procedure unchanged.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

            return cmd;
        }

        #endregion
    }
}
