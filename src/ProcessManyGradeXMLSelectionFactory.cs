/*
 * Builds the ProcessManyGradeXML stored procedure call, passing a caller-supplied XML string as
 * its only parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for ProcessManyGradeXMLSelectionFactory.
    /// </summary>
    internal sealed class ProcessManyGradeXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        ///<summary>
        /// This constructor is required by the class.
        ///</summary>
        public ProcessManyGradeXMLSelectionFactory()
        {
        }
        
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
        	DbCommand command = db.GetStoredProcCommand("ProcessManyGradeXML");
        	// The XML is sent as a single DbType.String value named XML. It is not parsed or
        	// checked here, so an empty or null string goes to the procedure unchanged.
        	db.AddInParameter(command, "XML", DbType.String, itemXML);
        	return command;
        }
        
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// XML maps to itself. Any other name throws ArgumentException whose message is the
				// name itself, not the resource text the other factories format.
				case "XML":
					return "XML";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
    }
}
