using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Handles contruction of command used to select all ClientContactToPhoneEmail objects.
    /// </summary>
    internal sealed class GetAllFromClientContactToPhoneEmailSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetAllFromClientContactToPhoneEmailSelectionFactory()
            : base()
        {
        }

        /// <summary>
        /// Gets a command object that can be executed to retrieve all 
        /// ClientContactToPhoneEmail objects.
        /// </summary>
        /// <param name="db">db reference</param>
        /// <param name="nullableIdentity">not used.</param>
        /// <returns>Command object that can be used to select all ClientContactToPhoneEmail objects.</returns>
        public DbCommand ConstructSelectCommand(Database db,
            NullableIdentity nullableIdentity)
        {
            // The NullableIdentity argument is ignored. The command takes no parameters and
            // returns every link row.
            return db.GetStoredProcCommand("GetAllFromClientContactToPhoneEmail");
        }

        #region IDbNameMapper Members

        /// <summary>
        /// Maps database to business entities.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns>Name of the property in the ClientContactToPhoneEmail business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command has no parameters, so any name that reaches this mapper is unknown and
            // always throws. A validation error from this procedure therefore surfaces as
            // ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
