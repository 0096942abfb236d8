using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for constructing commands for processing many ContractDetailExtended entities given as XML.
	/// </summary>
	internal sealed class ProcessManyContractDetailExtendedXMLSelectionFactory: ISelectionFactory<string>
	{
		/// <summary>
		/// Constructs the command necessary for processing the ContractDetailExtended XML.
		/// </summary>
		/// <param name="db">The database in which the target resides.</param>
		/// <param name="itemXML">The XML string of the entities to be processed.</param>
		/// <returns>An instance of <see cref="DbCommand"/>.</returns>
		public DbCommand ConstructSelectCommand (Database db,string itemXML) 
		{
			DbCommand command = db.GetStoredProcCommand("ProcessManyContractDetailExtendedXML");
			// The XML is sent as a string parameter, so it is not checked on the client; a
			// malformed document fails inside the procedure.
			db.AddInParameter(command, "XML", DbType.String, itemXML);
			return command;
		}
		
		/// <summary>
        /// Maps the given parameter.
        /// </summary>
        /// <param name="dbParameter">Name of the parameter.</param>
        /// <returns>Mapped Name of the Parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";

                default:
                    // Unlike the other mappers, the message is the parameter name itself and not
                    // the resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
	}
}
