using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs a select command for the Domain Object GetAllFromChecklistTemplateSelectionFactory
	/// </summary>
	internal sealed class GetAllFromChecklistTemplateSelectionFactory : ISelectionFactory<NullableIdentity>,  
								IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This function constructs a select command for the identity ChecklistTemplate
		/// </summary>
		/// <param name="db">db is the database object against which the select command will be executed</param>
		/// <param name="nullableIdentity">nullableIdentity is an empty identity, as the select command takes no parameters</param>
		/// <returns>Returns the DbCommand that will be used to execute the query against the database</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The procedure takes no parameters, so the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromChecklistTemplate");
		}

        /// <summary>
        /// This command binds no parameters, so any name reported back cannot map to a property and
        /// always raises ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(
            string.Format(CultureInfo.CurrentCulture,DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
