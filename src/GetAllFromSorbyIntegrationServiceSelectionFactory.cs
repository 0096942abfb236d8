using System;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Contains the method used to construct the required DbCommand, which
    /// contains the invocation of the required stored procedure. Responsible for boxing
    /// up the selection parameters into the DbCommand's parameter collection.
    /// This class also contains the IDbToBusinessEntityNameMapper, which takes the 
    /// database parameters and maps them to its associated business entity 
    /// properties.
    ///
    /// This class is used in all Find methods for the BusinessEntity object
    /// type. 
    /// </summary>
    internal sealed class GetAllFromSorbyIntegrationServiceSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        /// <summary>
        /// Construct the select DbCommand associated with the GetAllFromSorbyIntegrationService.
        /// </summary>
        /// <returns>DbCommand that can be executed that will run the procedure [dbo].[GetAllFromSorbyIntegrationService]</returns>
        public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
        {
            // The get-all procedure takes no parameters, so the NullableIdentity argument is
            // ignored.
            return (db.GetStoredProcCommand("GetAllFromSorbyIntegrationService"));
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

    /// <summary>
    /// This method is not used since the parameters passed into the stored procedure
    /// are not taken from the business entity. The "parameter" that is being
    /// searched on is not part of the GetAllFromSorbyIntegrationService business entity.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
    	// This always throws. A validation error raised by the get-all procedure therefore
    	// surfaces as ArgumentException instead of RepositoryValidationException.
    	throw new ArgumentException(
    		string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
    		dbParameter);
    }

    #endregion

    }
}
