/*
 * Builds the ProcessManyNoteXML stored procedure command, passing caller-supplied XML text as its
 * one parameter, and maps that parameter name.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyNoteXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		/// <summary>
		/// The XML goes in as DbType.String and is not checked or parsed here.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, string notesXML)
		{
			DbCommand cmd = db.GetStoredProcCommand("ProcessManyNoteXML");
					
			db.AddInParameter(cmd, "XML", DbType.String, notesXML);

			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only XML is mapped, to itself. Any other name throws ArgumentException with the name
			// as the message, not as ParamName as in the other mappers.
			if (dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
