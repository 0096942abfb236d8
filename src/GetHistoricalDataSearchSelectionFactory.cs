/*
 * Builds the command that runs the GetHistoricalDataSearch stored procedure from a
 * GetHistoricalDataSearchIdentity, and translates that command's parameter names back into
 * property names. ConstructSelectCommand reads each criterion off the identity and adds it as an
 * input parameter. MapDbParameterToBusinessEntityProperty knows the same set of parameter names
 * and rejects any other.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and without fields; both methods work only from their arguments.
    /// </summary>
    internal sealed class GetHistoricalDataSearchSelectionFactory : ISelectionFactory<GetHistoricalDataSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Adds 31 input parameters in a fixed order and returns the command without executing it.
        /// Unlike the insert factory, there is no null branch here: a null criterion is handed to
        /// AddInParameter as the value itself.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetHistoricalDataSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetHistoricalDataSearch");
            // Parameter names are camelCase and must match the procedure's own names; the DbType
            // widths follow the identity's property types, e.g. Int64 for HistoricalDataID and
            // Int16 for DivisionID.
            db.AddInParameter(command, "historicalDataID", DbType.Int64, domainObject.HistoricalDataID);
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(command, "productID", DbType.Int32, domainObject.ProductID);
            db.AddInParameter(command, "productSubCategory", DbType.String, domainObject.ProductSubCategory);
            db.AddInParameter(command, "gradeID", DbType.Int32, domainObject.GradeID);
            db.AddInParameter(command, "schemeID", DbType.Int32, domainObject.SchemeID);
            db.AddInParameter(command, "elementName", DbType.String, domainObject.ElementName);
            db.AddInParameter(command, "preformedHeaderID", DbType.Int32, domainObject.PreformedHeaderID);
            db.AddInParameter(command, "unitID", DbType.Int32, domainObject.UnitID);
            db.AddInParameter(command, "calculation", DbType.String, domainObject.Calculation);
            db.AddInParameter(command, "prepWeight", DbType.String, domainObject.PrepWeight);
            db.AddInParameter(command, "pilotType", DbType.String, domainObject.PilotType);
            db.AddInParameter(command, "pilotFrequency", DbType.String, domainObject.PilotFrequency);
            db.AddInParameter(command, "lastPilotDate", DbType.DateTime, domainObject.LastPilotDate);
            db.AddInParameter(command, "isPilotFirstSample", DbType.Boolean, domainObject.IsPilotFirstSample);
            db.AddInParameter(command, "lCL", DbType.Decimal, domainObject.LCL);
            db.AddInParameter(command, "lCLWarning", DbType.Decimal, domainObject.LCLWarning);
            db.AddInParameter(command, "uCL", DbType.Decimal, domainObject.UCL);
            db.AddInParameter(command, "uCLWarning", DbType.Decimal, domainObject.UCLWarning);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            // The four Set flags are sent between active and flags; nothing in this code
            // interprets them, the procedure decides what they select.
            db.AddInParameter(command, "isClientSet", DbType.Boolean, domainObject.IsClientSet);
            db.AddInParameter(command, "noPrepInstructionsSet", DbType.Boolean, domainObject.NoPrepInstructionsSet);
            db.AddInParameter(command, "noWorkItemSet", DbType.Boolean, domainObject.NoWorkItemSet);
            db.AddInParameter(command, "noPilotInformationSet", DbType.Boolean, domainObject.NoPilotInformationSet);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "departmentID", DbType.Int32, domainObject.DepartmentID);
            // Paging and sort values go last; SortBy travels as a string parameter and is not
            // built into any SQL text here.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        /// <summary>
        /// Exact, case-sensitive match over the same 31 names ConstructSelectCommand adds. For
        /// example, "lCL" maps to "LCL", but "LCL" or "sortby" reach the default and throw.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "historicalDataID":
                    return "HistoricalDataID";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "clientID":
                    return "ClientID";
                case "productID":
                    return "ProductID";
                case "productSubCategory":
                    return "ProductSubCategory";
                case "gradeID":
                    return "GradeID";
                case "schemeID":
                    return "SchemeID";
                case "elementName":
                    return "ElementName";
                case "preformedHeaderID":
                    return "PreformedHeaderID";
                case "unitID":
                    return "UnitID";
                case "calculation":
                    return "Calculation";
                case "prepWeight":
                    return "PrepWeight";
                case "pilotType":
                    return "PilotType";
                case "pilotFrequency":
                    return "PilotFrequency";
                case "lastPilotDate":
                    return "LastPilotDate";
                case "isPilotFirstSample":
                    return "IsPilotFirstSample";
                case "lCL":
                    return "LCL";
                case "lCLWarning":
                    return "LCLWarning";
                case "uCL":
                    return "UCL";
                case "uCLWarning":
                    return "UCLWarning";
                case "active":
                    return "Active";
                case "isClientSet":
                    return "IsClientSet";
                case "noPrepInstructionsSet":
                    return "NoPrepInstructionsSet";
                case "noWorkItemSet":
                    return "NoWorkItemSet";
                case "noPilotInformationSet":
                    return "noPilotInformationSet";
                case "flags":
                    return "Flags";
                case "departmentID":
                    return "DepartmentID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Unknown names throw ArgumentException with the rejected input as its
                    // parameter name; "RCount", for instance, throws because it is a result
                    // column, not a parameter.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
