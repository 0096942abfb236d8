/*
 * Builds the command for the bracketed InsertManyContractInvoiceCalculationXML stored procedure,
 * passing the caller's string unchanged as the single XML parameter, typed as DbType.String.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InsertManyContractInvoiceCalculationXMLSelectionFactory : ISelectionFactory<string> 
    {
        public DbCommand ConstructSelectCommand(Database db, string resultsXML)
        {   
            DbCommand command;  
            command = db.GetStoredProcCommand("[InsertManyContractInvoiceCalculationXML]");   
            db.AddInParameter(command, "XML", DbType.String, resultsXML);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
             switch (dbParameter)
            {
              case "XML":
                  return "XML";       
              default:
                // Unlike the other factories, the exception message here is just the parameter
                // name, not the formatted resource text.
                throw new System.ArgumentException(dbParameter);
            }
        }
    }
}
