/*
 * Builds the stored-procedure command for the filtered, paged instrument search, and gives the
 * reverse lookup from that command's parameter names to the search criteria's property names.
 * ConstructSelectCommand reads each criterion from a GetInstrumentSearchIdentity and adds it as a
 * named input parameter of GetInstrumentSearch. InstrumentRepository.GetInstrumentSearch fills
 * that identity from its arguments. The repository also hands this same factory to its SQL error
 * handler. The handler uses the name lookup to turn the column named in a validation error into a
 * property name for the exception it throws.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary> 
    ///  Creates a DbCommand and configures it to work with "GetInstrumentSearch" Select stored procedure.
    ///  This class is used by the InstrumentRepository class at runtime.
    /// </summary>
    internal sealed class GetInstrumentSearchSelectionFactory : ISelectionFactory<GetInstrumentSearchIdentity>
    {
        /// <summary> 
        ///  Constructs the command to use.
        /// </summary>
        /// <returns>Configured DbCommand object.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, GetInstrumentSearchIdentity domainObject)
        {
            // The parameter names below must match the ones GetInstrumentSearch declares. The
            // command is only built here and returned without being run.
            DbCommand command = db.GetStoredProcCommand("GetInstrumentSearch");
            // Criteria go to the command exactly as the identity holds them, with no null test.
            // InstrumentInsertFactory works differently: it switches to the valueless overload
            // when a property is null.
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "physicalLocation", DbType.String, domainObject.PhysicalLocation);
            db.AddInParameter(command, "serialNO", DbType.String, domainObject.SerialNO);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "instrumentName", DbType.String, domainObject.InstrumentName);
            db.AddInParameter(command, "instrumentTypeID", DbType.Int32, domainObject.InstrumentTypeID);
            db.AddInParameter(command, "instrumentDescription", DbType.String, domainObject.InstrumentDescription);
            db.AddInParameter(command, "isTMAssignable", DbType.Boolean, domainObject.IsTMAssignable);
            db.AddInParameter(command, "isDecommissioned", DbType.Boolean, domainObject.IsDecommissioned);
            db.AddInParameter(command, "isOutOfService", DbType.Boolean, domainObject.IsOutOfService);
            db.AddInParameter(command, "isScheduleEnabled", DbType.Boolean, domainObject.IsScheduleEnabled);
            db.AddInParameter(command, "isServiceContract", DbType.Boolean, domainObject.IsServiceContract);
            db.AddInParameter(command, "labSectionID", DbType.Int32, domainObject.LabSectionID);
            db.AddInParameter(command, "categoryName", DbType.String, domainObject.CategoryName);
            db.AddInParameter(command, "manufacturer", DbType.String, domainObject.Manufacturer);
            db.AddInParameter(command, "model", DbType.String, domainObject.Model);
            db.AddInParameter(command, "digestCode", DbType.String, domainObject.DigestCode);
            // MultipleLocationIds is the one parameter here whose name starts with a capital
            // letter. It and the paging and sort values after it (currentPage, pageSize, sortBy)
            // have no case in MapDbParameterToBusinessEntityProperty. A validation error naming
            // any of them therefore ends in the default branch.
            db.AddInParameter(command, "MultipleLocationIds", DbType.String, domainObject.MultipleLocationIds);
            // No paging arithmetic happens here; currentPage and pageSize go to the procedure
            // unchanged.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(command, "instrumentTypeFlags", DbType.Int32, domainObject.InstrumentTypeFlags);
            return command;
        }

        /// <summary>
        /// Gets the name of an object's field that hold a specific DB parameter value.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive, so "LocationID" or "locationid" would not
            // match "locationID". 19 of the command's 23 parameters have a case; for example
            // "serialNO" returns "SerialNO".
            switch (dbParameter)
            {
                case "locationID": return "LocationID";
                case "physicalLocation": return "PhysicalLocation";
                case "serialNO": return "SerialNO";
                case "active": return "Active";
                case "flags": return "Flags";
                case "instrumentName": return "InstrumentName";
                case "instrumentTypeID": return "InstrumentTypeID";
				case "instrumentDescription": return "InstrumentDescription";
                case "isTMAssignable": return "IsTMAssignable";
                case "isDecommissioned": return "IsDecommissioned";
                case "isOutOfService": return "IsOutOfService";
                case "isScheduleEnabled": return "IsScheduleEnabled";
                case "isServiceContract": return "IsServiceContract";
                case "labSectionID": return "LabSectionID";
                case "categoryName": return "CategoryName";
                case "manufacturer": return "Manufacturer";
                case "model": return "Model";
                case "digestCode": return "DigestCode";
                case "instrumentTypeFlags": return "InstrumentTypeFlags";
                // The other factories throw ArgumentException with only the name. This one throws
                // the formatted InvalidParameterName resource text as the message and sets
                // dbParameter as ParamName. No format arguments are given. Because
                // InstrumentRepository.HandleSqlException calls this lookup, the exception escapes
                // from it in place of a RepositoryValidationException.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

        }
    }
}
