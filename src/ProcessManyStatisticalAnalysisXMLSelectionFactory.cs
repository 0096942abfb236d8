using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Defines an object that is capable of creating the <see cref="DbCommand"/>
	/// to retrieve a set of <see cref="StatisticalAnalysis"/> objects.
	/// </summary>
    internal sealed class ProcessManyStatisticalAnalysisXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		/// Constructs a <see cref="DbCommand"/> to retrieve a set
		/// of <see cref="StatisticalAnalysis"/> objects based upon the specified XML.
		/// </summary>
		/// <param name="db">The database.</param>
		/// <param name="itemXML">The item XML.</param>
		/// <returns>A <see cref="DbCommand"/>.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
	    {
			// The whole batch goes to the server as one XML string. The rows returned are what the
			// procedure produces, not the input items.
			DbCommand command = db.GetStoredProcCommand("ProcessManyStatisticalAnalysisXML");
			// DbType.String sends the text as Unicode. A null itemXML is passed on as is, with no
			// check made here.
			db.AddInParameter(command, "XML", DbType.String, itemXML);
			
			return command;
	    }

		/// <summary>
		/// Maps the name of the DB parameter to the associated business entity.
		/// </summary>
		/// <param name="dbParameter">The name of the DB parameter.</param>
		/// <returns>The name of the business entity parameter.</returns>
	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	    {
			// Only "XML" maps. Any other name throws ArgumentException with the raw name as its
			// message, unlike the other factories, which use a resource message.
			switch(dbParameter)
			{
				case "XML":
					return "XML";
				default:
					throw new ArgumentException(dbParameter);
			}	
	    }
    }
}
