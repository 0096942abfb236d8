using System;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Resources;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{   
	/// <summary>  
	/// Factory for construction a deletion command.
	/// </summary>
	internal sealed class SubContractDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
		#region Construction
		#region Delete
        /// <summary>
	    /// Construct a delete command utilising the specified database object.
	    /// </summary>
		/// <param name='db'>The database to utilise when creating the command object.</param>
		/// <param name='SubContractID'>The SubContract identity from which to populate the command.</param>
		/// <returns>A command ready for execution.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long SubContractID)
        {
            // The delete command carries only the identity; the parameter name here is
            // "SubContractID", which is the case the mapper below accepts.
            DbCommand returnCommand = db.GetStoredProcCommand("DeleteSubContract");

			db.AddInParameter(returnCommand, "SubContractID", System.Data.DbType.Int64, SubContractID);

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
				case "SubContractID":
					return "SubContractID";

				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
