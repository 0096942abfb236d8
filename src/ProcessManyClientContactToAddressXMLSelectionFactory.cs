/*
 * Builds the command that sends the XML text to the bulk procedure as a single string parameter.
 * Its mapper knows only that one parameter name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyClientContactToAddressXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {

            DbCommand command = db.GetStoredProcCommand("ProcessManyClientContactToAddressXML");
            // Bound as DbType.String, so the XML travels as plain text under the parameter name
            // "XML".
            db.AddInParameter(
                 command, "XML", DbType.String, itemXML);
            return command;
        }
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            #region – GUI Error Message to DB Varible Mapping -
            switch (dbParameter)
            {

                case "XML":
                    return "XML";

                #endregion
                default:
                    // Unlike the other mappers, the exception message is just the parameter name,
                    // with no resource text.
                    throw new ArgumentException(dbParameter);
                        
            }
        }
        #endregion
    }
}
