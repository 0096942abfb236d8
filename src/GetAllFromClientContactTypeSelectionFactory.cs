using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Handles contruction of command used to select all ClientContactType objects.
    /// </summary>
    internal sealed class GetAllFromClientContactTypeSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetAllFromClientContactTypeSelectionFactory()
            : base()
        {
        }

        /// <summary>
        /// Gets a command object that can be executed to retrieve all 
        /// ClientContactType objects.
        /// </summary>
        /// <param name="db">db reference</param>
        /// <param name="nullableIdentity">not used.</param>
        /// <returns>Command object that can be used to select all ClientContactType objects.</returns>
        public DbCommand ConstructSelectCommand(Database db,
            NullableIdentity nullableIdentity)
        {
            // The NullableIdentity argument is not used. The command takes no parameters.
            return db.GetStoredProcCommand("GetAllFromClientContactType");
        }

        #region IDbNameMapper Members

        /// <summary>
        /// Maps database to business entities.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns>Name of the property in the ClientContactType business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameters are sent, so every name is unknown and this method always throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
