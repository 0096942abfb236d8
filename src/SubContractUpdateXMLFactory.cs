using System;
using System.Data.Common;
using System.Linq;
using System.Resources;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{   
	/// <summary>
	/// Factory for construction a selection command for a XMLDocument
    /// </summary>
	internal sealed class SubContractUpdateXMLFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
		#region Construction
		#region Selection
        /// <summary>
        /// Construct a selection command for a XMLDocument.
        /// </summary>
        /// <param name="db">The IDatabase to create the command from.</param>
		/// <param name="xml">The XMLDocument from which to populate the command.</param>
		/// <returns>A command ready for execution.</returns>
		public DbCommand ConstructSelectCommand(Database db, string xml)
        {
            // The batch update is sent as one XML string and run as a selection, so the procedure
            // returns the affected rows, which the repository reads into SubContract objects.
            DbCommand returnCommand = db.GetStoredProcCommand("UpdateSubContractsXML");

			db.AddInParameter(returnCommand, "XML", System.Data.DbType.String, xml);

            return returnCommand;
        }

        #endregion
		#endregion

		#region Mapping
		/// <summary>
		/// Maps a parameter name of a Database Command to the associated property on the business entity.
		/// </summary>
		/// <param name="dbParameter">The parameter name to map to a business property name.</param>
		/// <returns>The business property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The parameter above is added as "XML"; the lower-case name "xml" is mapped too.
				case "XML":
				case "xml": 
					return "XML";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
		#endregion
    }
}
