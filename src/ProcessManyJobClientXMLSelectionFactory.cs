/*
 * Builds the ProcessManyJobClientXML stored-procedure command, sending the caller's XML text as
 * one string parameter named XML, and maps that single name back to itself.
 * JobClientRepository.ProcessManyJobClientXML uses it for the call and for SQL error translation.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyJobClientXMLSelectionFactory   : ISelectionFactory< String>, IDbToBusinessEntityNameMapper
    {

     #region ISelectionFactory<String> Members
       
        public DbCommand ConstructSelectCommand(Database db,  String itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyJobClientXML");
            
            db.AddInParameter (command , "XML", System.Data.DbType.String, itemXML );
            
            return command;
        }

     #endregion
     #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {

            switch (dbParameter)
            {
                case "XML":
                {
                    return "XML";
                }
            }
  
               // Here the unknown name itself becomes the exception message, unlike the other
               // mappers, which use the InvalidParameterName resource text.
               throw new ArgumentException(dbParameter);
        }

        #endregion

    }
}
