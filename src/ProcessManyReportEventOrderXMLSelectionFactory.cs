using System;
using System.Data;
using System.Data.Common;
using System.Resources;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//**************************************************************************************************
	// ProcessManyReportEventOrderXMLSelectionFactory.cs
	// This file contains the implementation of the ProcessManyReportEventOrderXMLSelectionFactory method.
	//**************************************************************************************************

	//*********************************************************************************************
	//	Procedure		:	ProcessManyReportEventOrderXMLSelectionFactory
	//	Description		:	
	//		Creates an instance of DbCommand for invoking the ProcessManyReportEventOrderXML repository method.
	//*********************************************************************************************
	internal sealed class ProcessManyReportEventOrderXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		//*********************************************************************************************
		//	Procedure		:	constructSelectCommand
		//	Parameters		:	
		//		Database db						- a database object to construct the DbCommand
		//	Return Value	:	
		//		DbCommand						- the constructed DbCommand instance
		//	
		//	Description		:	
		//      Constructs an instance of DbCommand for invoking the ProcessManyReportEventOrderXML 
		//      repository method.
		//*********************************************************************************************
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
            // The XML procedure both changes rows and returns them, yet it is run through the
            // selection path so that its result rows are read back.
            DbCommand command = db.GetStoredProcCommand("ProcessManyReportEventOrderXML");

			// The whole XML document goes in one string parameter; its shape is defined only by
			// the procedure.
			db.AddInParameter(command, "XML", DbType.String, itemXML);

			return command;
		}

		/// <summary>
		/// Maps a validation error back to a property; only the single XML parameter is known here.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            switch (dbParameter)
			{
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, the message here is just the parameter name, with
                    // no resource text.
                    throw new ArgumentException(dbParameter);
            }
		}
	}
}
