/*
 * Supplies the command that reads all weight categories. ConstructSelectCommand wraps the
 * GetAllFromWeightCategory stored procedure with no parameters and ignores the NullableIdentity it
 * is given.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System;
using System.Data.Common;
using System.Data.SqlClient;


using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;



namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromWeightCategorySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region Constructors
    
            public GetAllFromWeightCategorySelectionFactory(): base()
            {
            }
    
        #endregion
                    
                #region ISelectionFactory<> Members

        public DbCommand ConstructSelectCommand( Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromWeightCategory");
        }
        #endregion

        /// <summary>
        /// The command has no parameters to map back, so every name passed in ends in an
        /// ArgumentException that carries that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }
    }
}
