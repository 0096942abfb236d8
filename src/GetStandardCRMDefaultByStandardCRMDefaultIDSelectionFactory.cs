using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory class for GetStandardCRMDefaultByStandardCRMDefaultID SelectCommand
	/// </summary>
    internal sealed class GetStandardCRMDefaultByStandardCRMDefaultIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
		#region Select Command Construction
		/// <summary>
		/// Constructs the DbCommand to select StandardCRMDefault instance.
		/// </summary>
		/// <param name="db">An instance of <see cref="Database"/> used for executing the command.</param>
        /// <param name="standardCRMDefaultID">Identity of StandardCRMDefault</param>	
		/// <returns>DbCommand for selecting StandardCRMDefault.</returns>
		public DbCommand ConstructSelectCommand(Database db, int standardCRMDefaultID)
		{
			// The parameter name "standardCRMDefaultID" must match the procedure argument; an ID
			// with no matching row gives an empty result rather than an error.
			DbCommand selectCommand = db.GetStoredProcCommand("GetStandardCRMDefaultByStandardCRMDefaultID");
			// The ID is an int, so it is always sent with a value; no null case exists for this
			// lookup.
			db.AddInParameter(selectCommand, "standardCRMDefaultID", DbType.Int32, standardCRMDefaultID);
			return selectCommand;
		}
		#endregion

		#region DbName-Entity mapping
		/// <summary>
		/// Maps the Db parameter names to that of a corresponding instance.
		/// </summary>
		/// <param name="dbParameter">Name of the Db paramter.</param>
		/// <returns>Name of the prroperty of <see cref="StandardCRMDefault"/> instance corresponding to the passed in prameter name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the single lookup parameter can be mapped; any other name throws
			// ArgumentException.
			switch(dbParameter)
			{
				case "standardCRMDefaultID":
				{
					// This returns the parameter name itself, starting with a lower-case letter,
					// rather than the PascalCase property name StandardCRMDefaultID; any caller
					// that resolves the result as a property name must match that spelling.
					return "standardCRMDefaultID";
				}
				default:
				{
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
				}
			} 
		}
		#endregion
    }
}
