using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Resources;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//**************************************************************************************************
	// ReportEventOrderDeleteFactory.cs
	// This file contains the implementation of the DeleteReportEventOrder method.
	//**************************************************************************************************

	//*********************************************************************************************
	//	Procedure		:	ReportEventOrderDeleteFactory
	//	Description		:	
	//      Creates an instance of DbCommand for invoking the DeleteReportEventOrder repository method.
	//*********************************************************************************************
	internal sealed class ReportEventOrderDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		//*********************************************************************************************
		//	Procedure		:	constructDeleteCommand
		//	Parameters		:	
		//		Database db						- a database object to construct the DbCommand
		//		int ReportEventOrderID							- the ReportEventOrder id
		//	Return Value	:	
		//		DbCommand						- the constructed DbCommand instance
		//	
		//	Description		:	
		//      Constructs an instance of DbCommand for invoking the DeleteReportEventOrder 
		//      repository method.
		//*********************************************************************************************
		public DbCommand ConstructDeleteCommand(Database db, int ReportEventOrderID)
		{
			// Deletion goes only by the ReportEventOrderID key.
			DbCommand command = db.GetStoredProcCommand("DeleteReportEventOrder");

			// The parameter name here is capitalised, unlike the insert and update parameters.
			db.AddInParameter(command, "ReportEventOrderID", DbType.Int32, ReportEventOrderID);

			return command;
		}

		/// <summary>
		/// Only ReportEventOrderID is mappable, so a validation error naming any other field throws
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "ReportEventOrderID":
					return "ReportEventOrderID";
				default:
					// The resource text is formatted with no arguments, and the bad name is passed
					// as the ArgumentException parameter name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
