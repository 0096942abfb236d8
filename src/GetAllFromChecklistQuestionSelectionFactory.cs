using System;
using System.Data.Common;
using System.Globalization;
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
    internal sealed class GetAllFromChecklistQuestionSelectionFactory : 
        ISelectionFactory<NullableIdentity>,
        IDbToBusinessEntityNameMapper
    {        
		#region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// The identity argument is ignored. This procedure takes no parameters and returns every
        /// row.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
        {
            DbCommand selectionCommand = db.GetStoredProcCommand("GetAllFromChecklistQuestion");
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
            // The command has no parameters, so no database parameter name can be mapped. Any name
            // that reaches this method is rejected.
            throw new System.ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture, 
                    GenericResources.InvalidParameterName), 
                dbParameter);
        }

        #endregion
    }
}
