using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for at Process Many SQCWorksheetSchedule XML: An object that builds the select command for ProcessManySQCWorksheetScheduleXMLFactory
    /// </summary>
    /// <remarks>This class is automatically generated.</remarks>
	internal sealed class ProcessManySQCWorksheetScheduleXMLSelectionFactory :  ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs a select command for the ProcessManySQCWorksheetScheduleXML: ProcessManySQCWorksheetScheduleXMLSelection StoredProcedure.
		/// </summary>
		/// <param name="db">A database instance that is used to setup the stored procedure.</param>/// <param name="XML">XML</param>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{	
			// The whole batch goes to the procedure as a single XML string, so its format is
			// defined by the procedure.
			DbCommand command = db.GetStoredProcCommand( "ProcessManySQCWorksheetScheduleXML" );

			// A null string is passed through to the procedure unchanged.
			db.AddInParameter(command, "XML", DbType.String, itemXML);
			return command;
		}
		/// <summary>
		/// Map the parameter names for the ProcessManySQCWorksheetScheduleXML: ProcessManySQCWorksheetScheduleXMLSelection stored procedure to corresponding  field in the SQCWorksheetSchedule business entity
		/// </summary>
		/// <param name="dbParameter">The dbParameter that the parameter name should be related to in certain cases.</param>
		/// <returns>Use the parameter name found in the SQCWorksheetSchedule business entity.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only "XML" is known. Other names throw an ArgumentException whose message is the
			// name itself.
			switch(dbParameter)
			{
                case "XML":
                    return "XML";
				default:
				{
					// Developer, either you spelt the name of the parameter wrong or this is not the right class.
					throw new ArgumentException( dbParameter );
				}
			}
		}
	}
}
