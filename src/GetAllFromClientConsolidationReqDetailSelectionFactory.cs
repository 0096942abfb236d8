using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs a select command for the Domain Object GetAllFromClientConsolidationReqDetailSelectionFactory
	/// </summary>
	internal sealed class GetAllFromClientConsolidationReqDetailSelectionFactory : ISelectionFactory<NullableIdentity>,  
								IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This function constructs a select command for the identity ClientConsolidationReqDetail
		/// </summary>
		/// <param name="db">db is the database object against which the select command will be executed</param>
		/// <param name="nullableIdentity">nullableIdentity is an empty identity, as the select command takes no parameters</param>
		/// <returns>Returns the DbCommand that will be used to execute the query against the database</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The procedure takes no parameters, so the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromClientConsolidationReqDetail");
		}

        /// <summary>
        /// This command binds no parameters, so any reported name cannot map and always raises
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(
            string.Format(CultureInfo.CurrentCulture,DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
