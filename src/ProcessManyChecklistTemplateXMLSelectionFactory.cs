using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;



namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs a select command for the Domain Object ProcessManyChecklistTemplateXMLSelectionFactory
	/// </summary>
	internal sealed class  ProcessManyChecklistTemplateXMLSelectionFactory : ISelectionFactory<string>, 
								IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This function constructs a select command for  identity xmlstring
		/// </summary>
		/// <param name="db">db is the database object against which the select command will be executed</param>
		/// <param name="itemXML">itemXML will contain all parameters which will be passed in the select command</param>
		/// <returns>Returns the DbCommand that will be used to execute the query against the database</returns>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("ProcessManyChecklistTemplateXML");
			// The whole batch travels as one string parameter, so the XML shape must match what
			// the procedure parses.
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
			return dbCommand;
		}

        /// <summary>
        /// Only the XML parameter maps; its property name is passed through unchanged.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {

                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this throws with the raw parameter name as the
                    // message and no resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
