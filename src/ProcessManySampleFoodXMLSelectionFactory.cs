/*
 * Builds the command for the ProcessManySampleFoodXML stored procedure, with a single XML string
 * as its only input. It also maps that one parameter name to itself for callers that need the
 * mapping.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManySampleFoodXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The XML text is passed unchanged as a String parameter named XML. Nothing here parses or
        /// checks it.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            var cmd = db.GetStoredProcCommand("ProcessManySampleFoodXML");
            db.AddInParameter(cmd, "XML", DbType.String, itemXML);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    {
                        return "XML";
                    }
            }

            // Unlike the other mappers, the exception's message is the rejected parameter name
            // itself, not a resource text.
            throw new ArgumentException(dbParameter);
        }
    }
}
