using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is used to construct selection commands for DistributionList object.
    /// </summary>
	internal sealed class GetDistributionListByDistributionListIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a select command from the submitted database transaction and DistributionList
        /// object. 
        /// </summary>
        /// <param name="db">The database transaction object</param>
        /// <param name="DistributionListID">The integer to select on.</param>
        /// <returns>The constructed data command</returns>
		public DbCommand ConstructSelectCommand(Database db, int DistributionListID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetDistributionListByDistributionListID");
			// This parameter name starts with a capital letter, unlike the insert and update
			// factories, and the mapper below matches that exact spelling.
			db.AddInParameter(selectCommand, "DistributionListID", DbType.Int32, DistributionListID);

            return selectCommand;
        }

        /// <summary>
		/// Method to map a database parameter to the correct business entity property.
		/// </summary>
		/// <param name="dbParameter">The database parameter as string</param>
		/// <returns>The property name as string</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Only the single parameter of this command is mapped; anything else throws.
			switch(dbParameter)
			{
								case "DistributionListID":
					return "DistributionListID";
				
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }
    }
}
