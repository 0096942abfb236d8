using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This factory constructs a Select command for an instance of type 'WorkOrderDetail'.
    /// </summary>
    internal sealed class GetWorkOrderDetailByWorkOrderDetailIDSelectionFactory : ISelectionFactory<int>
    {
				#region Construction
				
        /// <summary>
        /// This constructor is used to initialize the new factory.
        /// </summary>
        public GetWorkOrderDetailByWorkOrderDetailIDSelectionFactory()
        {
        }

				#endregion	
		
        #region ISelectionFactory<int> Members

        /// <summary>
        /// This method constructs a 'Select' command for the given WorkOrderDetailID.
        /// </summary>
        /// <param name="db">The factory that can be used to create a new DbCommand.</param>
        /// <param name="WorkOrderDetailID">The WorkOrderDetailID that is to be identified.</param>
        /// <returns>The constructed delete command for the given WorkOrderDetailID.</returns>
        public DbCommand ConstructSelectCommand(Database db, int WorkOrderDetailID)
        {
            DbCommand command;
            // The procedure name must match the database; a mismatch surfaces only when the
            // command executes.
            command = db.GetStoredProcCommand("GetWorkOrderDetailByWorkOrderDetailID");

            // The parameter name uses the capitalised "WorkOrderDetailID", the same spelling the
            // mapper below expects.
            db.AddInParameter(command, "WorkOrderDetailID", DbType.Int32, WorkOrderDetailID);

            return command;
        }

        #endregion
        
        #region IDbToBusinessEntityNameMapper Members  

        /// <summary>
        /// This method maps the givens stored procedure parameter to the corresponding name of a property in the WorkOrderDetail business entity.
        /// </summary>
        /// <param name="dbParameter">The name of the stored procedure parameter to determine the corresponding name of a business entity property for.</param>
        /// <returns>The name of the property in the WorkOrderDetail business entity that is mapped to the given stored procedure parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Only the key parameter is mapped. Any other name from a validation error throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "WorkOrderDetailID":
                    return "WorkOrderDetailID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }    
		
        #endregion
    }
}
