/*
 * Builds the ProcessManyManufacturerModelXML stored procedure command, passing a caller-supplied
 * XML document as one string parameter.
 */
using System; 
using System.Data.Common; 
using Microsoft.Practices.EnterpriseLibrary.Data; 
using System.Data; 
using BraveNor.LIMS.DAL.DataAccess.Generic; 
 
namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class ProcessManyManufacturerModelXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public ProcessManyManufacturerModelXMLSelectionFactory()
        {
        }
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyManufacturerModelXML");
            // The XML is passed as given, with no parsing or checking, so an empty or malformed
            // document reaches the procedure unchanged.
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, an unknown name becomes the exception message
                    // itself, with no resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
