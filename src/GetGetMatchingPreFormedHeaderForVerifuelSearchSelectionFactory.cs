/*
 * Builds the stored procedure command for the Verifuel matching preformed-header search, and maps
 * parameter names back to property names. ConstructSelectCommand copies every property of a
 * GetGetMatchingPreFormedHeaderForVerifuelIdentity into an input parameter of
 * GetMatchingPreformedHeaderForVerifuelSearch. The parameter list is the same as the MMT
 * factory's; only the procedure name and the identity type differ.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetGetMatchingPreFormedHeaderForVerifuelSearchSelectionFactory : ISelectionFactory<GetGetMatchingPreFormedHeaderForVerifuelIdentity>, IDbToBusinessEntityNameMapper
	{    
        /// <summary>
        /// Returns an unexecuted command. All eleven parameters are always added, and filters
        /// without a value go in as null rather than being left out.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetGetMatchingPreFormedHeaderForVerifuelIdentity domainObject)
		{
            DbCommand dbCommand;
            
            dbCommand = db.GetStoredProcCommand("GetMatchingPreformedHeaderForVerifuelSearch");

            // The key spelling is WorktypeID, with a lowercase t. It differs from the property
            // name WorkTypeID and must stay in step with the mapper's case label.
            db.AddInParameter(dbCommand, "WorktypeID", DbType.Int32, domainObject.WorkTypeID);

            db.AddInParameter(dbCommand, "ContractID", DbType.Int32, domainObject.ContractID);

            db.AddInParameter(dbCommand, "ProductID", DbType.Int32, domainObject.ProductID);

            db.AddInParameter(dbCommand, "GradeID", DbType.Int32, domainObject.GradeID);

            db.AddInParameter(dbCommand, "ClientID", DbType.Int32, domainObject.ClientID);

            // DivisionID is sent as Int16 to match its Int16? property. The other IDs are Int32.
            db.AddInParameter(dbCommand, "DivisionID", DbType.Int16, domainObject.DivisionID);

            db.AddInParameter(dbCommand, "Active", DbType.Boolean, domainObject.Active);

            // This parameter is always true or false, because the property is a non-nullable
            // Boolean.
            db.AddInParameter(dbCommand, "FetchAll", DbType.Boolean, domainObject.FetchAll);

			db.AddInParameter(dbCommand, "LocationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "AssetID", DbType.Int32, domainObject.AssetID);
            db.AddInParameter(dbCommand, "FleetID", DbType.Int32, domainObject.FleetID);

            return dbCommand;
		}

        #region IDbToBusinessEntityNameMapper members
        
        /// <summary>
        /// Map the given parameter name to its corresponding BusinessEntity property name.
        /// </summary>
        /// <param name="dbParameter">The DB parameter name.</param>
        /// <returns>The mapped BusinessEntity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is an exact, case-sensitive string match. Each known parameter name maps to the
            // same text.
            switch (dbParameter)
            {
                case "WorktypeID":

                    return "WorktypeID";

                case "ContractID":

                    return "ContractID";

                case "ProductID":

                    return "ProductID";

                case "GradeID":

                    return "GradeID";

                case "ClientID":

                    return "ClientID";

                case "DivisionID":

                    return "DivisionID";

                case "Active":

                    return "Active";

				case "LocationID":

                    return "LocationID";

                case "AssetID":

                    return "AssetID";

                case "FleetID":

                    return "FleetID";

                default:
                    // Names without a case throw ArgumentException. The message is the shared
                    // resource text, and the offending name is the parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }

        }
        #endregion
		
	}
}
