using System;
using System.Data.Common;
using System.Linq;
using System.Resources;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{   
	/// <summary>
	/// Factory for construction a selection command for a XML
    /// </summary>
	internal sealed class ProcessManySubContractXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
		#region Construction
		#region Selection
        /// <summary>
        /// Construct a selection command for a XML.
        /// </summary>
        /// <param name="db">The IDatabase to create the command from.</param>
		/// <param name="itemXML">The XML from which to populate the command.</param>
		/// <returns>A command ready for execution.</returns>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch goes to the stored procedure as a single string parameter, and the
            // rows it returns become the resulting SubContract list.
            DbCommand returnCommand = db.GetStoredProcCommand("ProcessManySubContractXML");

			db.AddInParameter(returnCommand, "XML", System.Data.DbType.String, itemXML);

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
			// Unlike the other mappers, an unknown name throws ArgumentException with the raw
			// parameter name as its message rather than the resource text.
			switch (dbParameter)
			{
				case "XML": 
					return "XML";

				default:
					throw new ArgumentException(dbParameter);
			}
		}
		#endregion
    }
}
