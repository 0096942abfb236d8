using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This GetAuditTypeByAuditTypeIDSelectionFactory class is used to represent the Selection Factory of AuditType
    /// </summary>
    internal sealed class GetAuditTypeByAuditTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructor
        /// <summary>
        /// This is a GetAuditTypeByAuditTypeIDSelectionFactory constructor.
        /// </summary>
        public GetAuditTypeByAuditTypeIDSelectionFactory()
        {
        }
        #endregion Constructor

        #region Method to ConstructSelectCommand
        /// <summary>
        /// This Method to ConstructSelectCommandof GetAuditTypeByAuditTypeID
        ///</summary>
        ///<remarks>
        ///  This method will Retrieve the GetAuditTypeByAuditTypeID based on the Database
        ///</remarks>
        ///<param name="db">Database object representing the metadatabase.</param>
        ///<param name="auditTypeID"> to retrieving GetAuditTypeByAuditTypeID.</param>
        ///<returns> Details for GetAuditTypeByAuditTypeID</returns>
        public DbCommand ConstructSelectCommand(Database db, int auditTypeID)
        {
            // The ID is the only input to GetAuditTypeByAuditTypeID.
            DbCommand getAuditTypeByAuditTypeIDCommand = db.GetStoredProcCommand("GetAuditTypeByAuditTypeID");
            db.AddInParameter(getAuditTypeByAuditTypeIDCommand, "audittypeid", System.Data.DbType.Int32, auditTypeID);
            return getAuditTypeByAuditTypeIDCommand;
        }
        #endregion

        #region Method to MapDbParameterToBusinessEntity
        /// <summary>
        /// This Method to MapDbParameterToBusinessEntityPropertyfor property mapping of GetAuditTypeByAuditTypeID
        ///</summary>
        ///<remarks>
        ///  This method will map the property of GetAuditTypeByAuditTypeID 
        ///</remarks>
        ///<param name="dbParameter"> to mapping property of GetAuditTypeByAuditTypeID.</param>
        ///<returns> Details for GetAuditTypeByAuditTypeID</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "audittypeid" is the only name this factory translates. Any other parameter name in
            // a validation message throws ArgumentException.
            if (dbParameter == "audittypeid")
            {
                return "auditTypeID";
            }
            else
            {
                throw new System.ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
