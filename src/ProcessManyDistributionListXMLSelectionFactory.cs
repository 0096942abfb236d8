using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is used to construct selection commands for DistributionList object.
    /// </summary>
    internal sealed class ProcessManyDistributionListXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Constructs a select command from the submitted database transaction and DistributionList
        /// object. 
        /// </summary>
        /// <param name="db">The database transaction object</param>
        /// <param name="itemXML">The itemXML to select on.</param>
        /// <returns>The constructed data command</returns>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("ProcessManyDistributionListXML");
					// The whole XML document goes in as one string parameter named "XML".
					db.AddInParameter(selectCommand, "XML", DbType.String, itemXML);
            
            return selectCommand;
        }

		/// <summary>
		/// Method to map a database parameter to the correct business entity property.
		/// </summary>
		/// <param name="dbParameter">The database parameter as string</param>
		/// <returns>The property name as string</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "XML":
					return "XML";
				default:
					// Unlike the other mappers, this one puts the parameter name in as the
					// exception message, with no resource text.
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
