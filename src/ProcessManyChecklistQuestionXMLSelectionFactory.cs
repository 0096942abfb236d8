using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the construction of the command used to read a <see name="ChecklistQuestion"/> from
    /// the database.
    /// </summary>
    internal sealed class ProcessManyChecklistQuestionXMLSelectionFactory : 
        ISelectionFactory<string>,
        IDbToBusinessEntityNameMapper
    {        
		#region ISelectionFactory<string> Members

        /// <summary>
        /// The whole batch is sent as one XML string parameter. Its layout is defined by the
        /// ProcessManyChecklistQuestionXML procedure.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, string itemXML)
        {
            DbCommand selectionCommand = db.GetStoredProcCommand("ProcessManyChecklistQuestionXML");
            db.AddInParameter(selectionCommand, "XML", DbType.String, itemXML);
            return (selectionCommand);
        }

        #endregion  

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// This class overrides the default implementation and returns the name of the type
        /// of filter for the incoming name of a database parameter.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The type of filter that is filtering on the named database
        /// parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // XML is the only parameter, so it maps to itself.
            if (dbParameter == "XML")
            {
                return "XML";
            }

            // Unlike the other mappers, this one throws with the bare name and no formatted
            // message.
            throw new System.ArgumentException(dbParameter);
        }

        #endregion
    }
}
