/*
 * Creates the command that fetches a single weight category by its ID. ConstructSelectCommand
 * binds weightCategoryID as an Int32 input of the GetWeightCategoryByWeightCategoryID stored
 * procedure. The mapper translates that one parameter name back, and any other name throws.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;


using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;



namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWeightCategoryByWeightCategoryIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {

        #region Constructors
    
            public GetWeightCategoryByWeightCategoryIDSelectionFactory(): base()
            {
            }
    
        #endregion
                    
                #region ISelectionFactory<Int32> Members

        public DbCommand ConstructSelectCommand( Database db, Int32 weightCategoryID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetWeightCategoryByWeightCategoryID");
            db.AddInParameter(cmd, "weightCategoryID", DbType.Int32, weightCategoryID);
            return cmd;
        }
        #endregion
                    
        /// <summary>
        /// Returns weightCategoryID unchanged; every other input throws ArgumentException with that
        /// input as the message, because the switch compares strings exactly.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                    
                case "weightCategoryID":
                    return "weightCategoryID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
