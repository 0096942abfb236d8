using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is used to construct delete commands for Division object.
    /// </summary>
	internal sealed class DivisionDeleteFactory : IDeleteFactory<short>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Constructs a delete command from the submitted database transaction and Division
        /// identifier. 
        /// </summary>
        /// <param name="db">The database transaction object</param>
        /// <param name="DivisionID">The identifier of the division to delete.</param>
        /// <returns>The constructed data command</returns>
		public DbCommand ConstructDeleteCommand(Database db, short DivisionID)
        {
            // The command is a delete despite the variable name, and the id is sent as Int16.
            DbCommand selectCommand = db.GetStoredProcCommand("DeleteDivision");
							db.AddInParameter(selectCommand, "DivisionID", DbType.Int16, DivisionID);

            return selectCommand;
        }

        /// <summary>
		/// Method to map a database parameter to the correct business entity property.
		/// </summary>
		/// <param name="dbParameter">The database parameter as string</param>
		/// <returns>The property name as string</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Only DivisionID is mapped; any other name throws.
			switch(dbParameter)
			{
								case "DivisionID":
					return "DivisionID";
				
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }
    }
}
