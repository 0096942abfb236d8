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
    internal sealed class GetPhoneEmailByPhoneEmailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructions
        public GetPhoneEmailByPhoneEmailIDSelectionFactory() { }
        #endregion

        #region ISelectionFactory<int> Members
		#region Public Methods
        /// <summary>
        /// Constructs a SELECT command for a specific implementation of int.
        /// </summary>
        /// <param name="db">Supplies the database instance of the Microsoft.Practices.EnterpriseLibrary.Data.Database.</param>
        /// <param name="phoneEmailID">An instance of int.</param>
        /// <returns>An instance of System.Data.Common.DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, int phoneEmailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetPhoneEmailByPhoneEmailID");
            // The parameter name must match the procedure and the mapper below exactly.
            db.AddInParameter(dbCommand, "phoneEmailID", DbType.Int32, phoneEmailID);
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
        	if(dbParameter == "phoneEmailID")
            {
                return "phoneEmailID";
            }
            // Any other name raises RepositoryFailureException with the name as its argument, not
            // ArgumentException.
            throw new RepositoryFailureException(dbParameter);
        }
        #endregion
		#endregion
    } 
}
