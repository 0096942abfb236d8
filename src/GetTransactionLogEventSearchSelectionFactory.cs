/*
 * Builds the stored-procedure command for a paged, filtered search over transaction log events,
 * and maps its parameter names back to property names. ConstructSelectCommand copies all twelve
 * properties of a GetTransactionLogEventSearchIdentity into parameters of the same names in camel
 * case. MapDbParameterToBusinessEntityProperty reverses that naming. It is meant for error
 * handling of the kind shown in TrackingProcessRepository, which splits a raised SQL message at
 * ':' and passes the part before the colon here. The two methods must therefore stay in sync:
 * every parameter added to the command needs a matching case in the switch.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class has the definition of the <see cref="GetTransactionLogEventSearchSelectionFactory"/> type.
    /// </summary>
    internal sealed class GetTransactionLogEventSearchSelectionFactory :
        ISelectionFactory<GetTransactionLogEventSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        ///<summary>
        /// Creates an instance of <see cref="GetTransactionLogEventSearchSelectionFactory"/> .
        /// </summary>
        public GetTransactionLogEventSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs the <see cref="DbCommand"/>.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <param name="domainObject">Contains the parameters to be passed to select in database</param>

        public DbCommand ConstructSelectCommand(
             Database db,
             GetTransactionLogEventSearchIdentity domainObject)
        {
            // The command is only built here; it is executed by whatever receives it.
            DbCommand dbCommand = db.GetStoredProcCommand("GetTransactionLogEventSearch");
            
            	// A nullable property with no value boxes to null, so an unset filter is still
            	// added as a parameter rather than being left out.
            	db.AddInParameter(
            	    dbCommand,
            	    "transactionLogEventID",
            	    DbType.Int64,
            	    domainObject.TransactionLogEventID);
            	db.AddInParameter(
            	    dbCommand,
            	    "belongTo",
            	    DbType.String,
            	    domainObject.BelongTo);
            	db.AddInParameter(
            	    dbCommand,
            	    "recordID",
            	    DbType.String,
            	    domainObject.RecordID);
            	// All string filters are passed as DbType.String and may be null.
            	db.AddInParameter(
            	    dbCommand,
            	    "logLevel",
            	    DbType.String,
            	    domainObject.LogLevel);
            	// OutCome is a nullable bool, so a search can filter on true, on false, or not at
            	// all.
            	db.AddInParameter(
            	    dbCommand,
            	    "outCome",
            	    DbType.Boolean,
            	    domainObject.OutCome);
            	db.AddInParameter(
            	    dbCommand,
            	    "flags",
            	    DbType.Int32,
            	    domainObject.Flags);
            	// Only CreatedOn is a filter; EventMessage and the LastUpdatedOn timestamp have no
            	// parameter at all.
            	db.AddInParameter(
            	    dbCommand,
            	    "createdOn",
            	    DbType.DateTime,
            	    domainObject.CreatedOn);
            	db.AddInParameter(
            	    dbCommand,
            	    "createdBy",
            	    DbType.String,
            	    domainObject.CreatedBy);
            	db.AddInParameter(
            	    dbCommand,
            	    "lastUpdatedBy",
            	    DbType.String,
            	    domainObject.LastUpdatedBy);
            	// CurrentPage and PageSize are passed straight through with no range check here.
            	// Zero, negative or null values reach the procedure unchanged.
            	db.AddInParameter(
            	    dbCommand,
            	    "currentPage",
            	    DbType.Int32,
            	    domainObject.CurrentPage);
            	db.AddInParameter(
            	    dbCommand,
            	    "pageSize",
            	    DbType.Int32,
            	    domainObject.PageSize);
            	// SortBy is passed as a plain string; what values it accepts is decided by the
            	// procedure.
            	db.AddInParameter(
            	    dbCommand,
            	    "sortBy",
            	    DbType.String,
            	    domainObject.SortBy);
            
            // Returns the command carrying exactly twelve input parameters, whatever their values.
            return dbCommand;
        }

        /// <summary>
        /// Maps a parameter name in the storage to
        /// a property name in the business entity.
        /// </summary>
        /// <param name="dbParameter">Parameter name in the database.</param>
        /// <returns>
        /// Name of the corresponding property 
        /// in the business entity.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive. For example, "logLevel" maps to "LogLevel",
            // while "LogLevel" falls through to the default case.
            switch (dbParameter)
            {
                // Case names mirror the parameter names used in ConstructSelectCommand, not those
                // of the by-ID lookup, which spells the identifier "TransactionLogEventID".
                case "transactionLogEventID":
                    return "TransactionLogEventID";
                case "belongTo":
                    return "BelongTo";
                case "recordID":
                    return "RecordID";
                case "logLevel":
                    return "LogLevel";
                case "outCome":
                    return "OutCome";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // Any name not listed, including null, throws ArgumentException carrying the
                // offending name as the parameter name. Called from an error handler, this
                // replaces the original validation error with this exception.
                default:
                    throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName,
                        new object[] {}),
                        dbParameter);
            }
        } 

    }
}
