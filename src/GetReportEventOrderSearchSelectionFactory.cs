/*
 * Builds the stored procedure call for the ReportEventOrder search and maps database parameter
 * names back to entity property names. ConstructSelectCommand copies each value from a
 * GetReportEventOrderSearchIdentity into a named input parameter. The repository's
 * GetReportEventOrderSearch hands this factory to the base Find. If a SqlException arises, the
 * repository passes the factory to HandleSqlException, which uses
 * MapDbParameterToBusinessEntityProperty to name the entity property that a validation error
 * refers to.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Resources;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//**************************************************************************************************
	// GetReportEventOrderSearchSelectionFactory.cs
	// This file contains the implementation of the GetReportEventOrderSearchSelectionFactory method.
	//**************************************************************************************************

	//*********************************************************************************************
	//	Procedure		:	GetReportEventOrderSearchSelectionFactory
	//	Description		:	
	//		Creates an instance of DbCommand for invoking the GetReportEventOrderSearch repository method.
	//*********************************************************************************************
	internal sealed class GetReportEventOrderSearchSelectionFactory : ISelectionFactory<GetReportEventOrderSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		//*********************************************************************************************
		//	Procedure		:	constructSelectCommand
		//	Parameters		:	
		//		Database db						- a database object to construct the DbCommand
		//	Return Value	:	
		//		DbCommand						- the constructed DbCommand instance
		//	
		//	Description		:	
		//      Constructs an instance of DbCommand for invoking the GetReportEventOrderSearch 
		//      repository method.
		//*********************************************************************************************
		public DbCommand ConstructSelectCommand(Database db, GetReportEventOrderSearchIdentity domainObject)
		{
			// The procedure name must match the database exactly; the command is returned without
			// being executed.
			DbCommand command = db.GetStoredProcCommand("GetReportEventOrderSearch");

			// Every criterion is always added, even when null, so the procedure always receives
			// the same eleven parameters. Null values go to AddInParameter as they are, whereas
			// the insert and update factories switch to the value-less overload. The names here
			// must match the procedure's declared parameter names.
			db.AddInParameter(command, "reportEventOrderID", DbType.Int32, domainObject.ReportEventOrderID);
			db.AddInParameter(command, "reportEventItemID", DbType.Int32, domainObject.ReportEventItemID);
			db.AddInParameter(command, "reportEventID", DbType.Int32, domainObject.ReportEventID);
			db.AddInParameter(command, "reportBatchEventID", DbType.Int32, domainObject.ReportBatchEventID);
			db.AddInParameter(command, "itemOrder", DbType.Int16, domainObject.ItemOrder);
			db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
			db.AddInParameter(command, "recordID", DbType.Int64, domainObject.RecordID);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			// currentPage, pageSize and sortBy have no matching column on the returned rows; the
			// row factory reads none of them.
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

			return command;
		}

        /// <summary>
        /// Called by the repository's HandleSqlException with the text before the first colon of a
        /// validation error message; for example, a message beginning "belongsTo:" yields
        /// "BelongsTo". Matching is case-sensitive, so "BelongsTo" itself falls to the default
        /// branch.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "reportEventOrderID":
                    return "ReportEventOrderID";
                case "reportEventItemID":
                    return "ReportEventItemID";
                case "reportEventID":
                    return "ReportEventID";
                case "reportBatchEventID":
                    return "ReportBatchEventID";
                case "itemOrder":
                    return "ItemOrder";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "flags":
                    return "Flags";
				// digestCode and elementSymbol are recognised here although ConstructSelectCommand
				// sends no parameters by those names, so an error naming either still maps to a
				// property.
				case "digestCode":
					return "DigestCode";
				case "elementSymbol":
					return "ElementSymbol";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                        return "SortBy";
				// An unrecognised name throws ArgumentException, with the resource text as message
				// and the name as the parameter name. That exception leaves HandleSqlException in
				// place of the repository's validation exception.
				default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);                						
			}
		}
	}
}
