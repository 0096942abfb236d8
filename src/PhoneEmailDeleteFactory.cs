#region Auto-generated class
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory for deleting an PhoneEmail.
    /// </summary>
    internal sealed class PhoneEmailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructions
        public PhoneEmailDeleteFactory() { }
        #endregion

        #region Methods		
		#region IDeleteFactory Methods
        /// <summary>
        /// Constructs the Delete command for a PhoneEmail identifier.
        /// </summary>
        /// <param name="db">Supplies the database instance of the Microsoft.Practices.EnterpriseLibrary.Data.Database.</param>
        /// <param name="phoneEmailID">An instance of int.</param>
        /// <returns>An instance of System.Data.Common.DbCommand.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int phoneEmailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeletePhoneEmail");
            // The parameter name must match both the procedure and the mapper below.
            db.AddInParameter(dbCommand, "phoneEmailID", DbType.Int32, phoneEmailID);
            return dbCommand;
        }
		#endregion 

		#region IDbToBusinessEntityNameMapper Method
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
            // Any other name raises ArgumentException, with the name as the parameter name.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter); 
        }
        #endregion 
		#endregion
    } 
} 
