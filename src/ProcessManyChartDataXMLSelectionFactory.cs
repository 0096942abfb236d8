namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;


    /// <summary>
	/// Implements the <see cref="ISelectionFactory<TDataEntityKey>"/> interface in order to perform a query
	/// operation against the data tier.
	/// </summary>
    sealed class ProcessManyChartDataXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<ProcessManyChartDataXML> Members

		/// <summary>
		/// Constructs the <see cref="DbCommand"/> that represents a call to the
		/// ProcessManyChartDataXML stored procedure.
		/// </summary>
		/// <param name="db">A valid <see cref="Database"/> object that will be used to construct the
		/// command object.</param>
		/// <returns>A configured <see cref="DbCommand"/> object.</returns>

                
        
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
			// The whole batch goes to the procedure in one call as a single XML string.
			DbCommand command = db.GetStoredProcCommand("ProcessManyChartDataXML");

			// The XML is sent as DbType.String with no parsing or checks here, so malformed or
			// empty XML is caught only by the procedure.
			db.AddInParameter(command, "XML", DbType.String, itemXML);
			return command;
        }
        

		#endregion
        #region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps a stored procedure parameter to a business entity property.
		/// </summary>
		/// <param name="dbParameter">The stored procedure parameter to map.</param>
		/// <returns>The matching business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{

                
				// The parameter and property names are both "XML".
				case "XML":
					return "XML";


				default:
					// Unlike the other mappers, the unknown name is passed as the exception's
					// message, not as its paramName.
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
