using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This GetAllFromAuditTypeSelectionFactory class is used to represent the Selection Factory for AuditType
    /// </summary>
    internal sealed class GetAllFromAuditTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructor
        /// <summary>
        /// This is a GetAllFromAuditTypeSelectionFactory constructor.
        /// </summary>
        public GetAllFromAuditTypeSelectionFactory()
        {
        }
        #endregion Constructor

        #region Method to ConstructSelectCommand
        /// <summary>
        /// This Method to ConstructSelectCommandof GetAllFromAuditType
        ///</summary>
        ///<remarks>
        ///  This method will Retrieve the GetAllFromAuditType based on the Database
        ///</remarks>
        ///<param name="db">Database object representing the metadatabase.</param>
        ///<param name="nullableIdentity"> to retrieving GetAllFromAuditType.</param>
        ///<returns> Details for GetAllFromAuditType</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // GetAllFromAuditType takes no parameters, so the nullableIdentity argument is not
            // used.
            return db.GetStoredProcCommand("GetAllFromAuditType");
        }
        #endregion

        #region Method to MapDbParameterToBusinessEntity
        /// <summary>
        /// This Method to MapDbParameterToBusinessEntityPropertyfor property mapping of GetAllFromAuditType
        ///</summary>
        ///<remarks>
        ///  This method will map the property of GetAllFromAuditType 
        ///</remarks>
        ///<param name="dbParameter"> to mapping property of GetAllFromAuditType.</param>
        ///<returns> Details for GetAllFromAuditType</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command has no parameters, so no name can be mapped. A state 1 validation error
            // from this procedure therefore surfaces as an ArgumentException.
            throw new System.ArgumentException(dbParameter);
        }
        #endregion
    }
}
