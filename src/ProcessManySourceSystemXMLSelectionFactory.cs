/*
 * Builds the command that hands a whole XML string to a stored procedure as its one "XML"
 * parameter; the repository reads the resulting rows back as a list of SourceSystem entities.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// ProcessManySourceSystemXMLSelectionFactory
    /// </summary>
	internal sealed class ProcessManySourceSystemXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Build
        /// </summary>
        /// <param name="db"></param>
        /// <param name="itemXML"></param>
        /// <returns></returns>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand selectCommand = db.GetStoredProcCommand("ProcessManySourceSystemXML");
			db.AddInParameter(selectCommand, "XML", DbType.String, itemXML);
			return selectCommand;
		}

        /// <summary>
        /// Map
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "XML")
			{
				return "XML";
			}
			else
			{
				// Any other name throws an ArgumentException whose message is just that name, not
				// the resource text the other mappers format.
				throw new ArgumentException(dbParameter);
			}
		}
	}
}
