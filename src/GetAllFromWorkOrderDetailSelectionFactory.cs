using System;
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
    internal sealed class GetAllFromWorkOrderDetailSelectionFactory : ISelectionFactory<NullableIdentity>
    {
				#region Construction
				
        /// <summary>
        /// This constructor is used to initialize the new factory.
        /// </summary>
        public GetAllFromWorkOrderDetailSelectionFactory()
        {
        }

				#endregion

        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// This method constructs a 'Select' command for the given NullableIdentity.
        /// </summary>
        /// <param name="db">The factory that can be used to create a new DbCommand.</param>
        /// <param name="nullableIdentity">The NullableIdentity that is to be identified.</param>
        /// <returns>The constructed delete command for the given NullableIdentity.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            DbCommand command;
            // The command has no parameters because the procedure returns every WorkOrderDetail
            // row. The NullableIdentity argument is not used.
            command = db.GetStoredProcCommand("GetAllFromWorkOrderDetail");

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
            // This switch has no cases, so every name throws ArgumentException. A validation error
            // raised by this procedure therefore cannot be mapped to a property.
            switch (dbParameter)
            {
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }    
		
        #endregion
    }
}
