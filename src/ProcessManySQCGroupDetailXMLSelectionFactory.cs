using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class that constructs the select command for the domain object SQCGroupDetail.
    /// </summary>
    internal sealed class ProcessManySQCGroupDetailXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs the ProcessManySQCGroupDetailXML select command.
        /// </summary>
        /// <param name="db">Database.</param>
        /// <param name="itemXML">XML.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, String itemXML)
        {
            // The whole batch is sent as one string parameter named "XML".
            DbCommand cmd = db.GetStoredProcCommand("ProcessManySQCGroupDetailXML");
            db.AddInParameter(cmd,"XML",DbType.String, itemXML);
            return cmd;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The mapped name is kept as "XML", since no entity property corresponds to it.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            // Unlike the other mappers, the unknown name becomes the exception message instead of
            // the formatted resource text.
            throw new ArgumentException(dbParameter) ;
        }
    }
}
