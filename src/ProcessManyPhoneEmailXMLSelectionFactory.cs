#region Auto-generated class
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for PhoneEmails.
    /// </summary>
    internal sealed class ProcessManyPhoneEmailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region Constructions
        public ProcessManyPhoneEmailXMLSelectionFactory() { }
        #endregion

        #region ISelectionFactory<string> Members
		#region Public Methods
        /// <summary>
        /// Constructs a SELECT command for a specific implementation of string.
        /// </summary>
        /// <param name="db">Supplies the database instance of the Microsoft.Practices.EnterpriseLibrary.Data.Database.</param>
        /// <param name="itemXML">An instance of string.</param>
        /// <returns>An instance of System.Data.Common.DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyPhoneEmailXML");
            // A null itemXML is passed through unchanged; the parameter name must match the
            // procedure and the mapper.
            db.AddInParameter(dbCommand, "itemXML", DbType.String, itemXML);
            return dbCommand;
        }
		#endregion 
        #endregion

        #region IDbToBusinessEntityNameMapper Members
		#region Public Methods
        /// <summary>
        /// Maps a given database item to its corresponding business entity property name.
        /// </summary>
        /// <param name="dbParameter">The given database item name.</param>
        /// <returns>The corresponding business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
        	if(dbParameter == "itemXML")
            {
                return "itemXML";
            }
            // Any other name raises RepositoryFailureException with that name.
            throw new RepositoryFailureException(dbParameter);
        }
        #endregion
		#endregion
    } 
}
