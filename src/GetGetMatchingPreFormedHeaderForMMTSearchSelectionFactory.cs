/*
 * Builds the stored procedure command for the MMT matching preformed-header search, and maps
 * parameter names back to property names. ConstructSelectCommand reads every property of a
 * GetGetMatchingPreFormedHeaderForMMTIdentity into an input parameter.
 * MapDbParameterToBusinessEntityProperty provides the reverse name lookup required by
 * IDbToBusinessEntityNameMapper. Callers use the first to get a runnable command and the second to
 * turn a parameter name into a property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetGetMatchingPreFormedHeaderForMMTSearchSelectionFactory : ISelectionFactory<GetGetMatchingPreFormedHeaderForMMTIdentity>, IDbToBusinessEntityNameMapper
	{    
        /// <summary>
        /// Only builds the command; the caller executes it. Every filter is added whether or not it
        /// holds a value, so the procedure always receives all eleven parameters, and empty filters
        /// arrive with a null value.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetGetMatchingPreFormedHeaderForMMTIdentity domainObject)
		{
            DbCommand dbCommand;
            
            dbCommand = db.GetStoredProcCommand("GetMatchingPreformedHeaderForMMTSearch");

            // The parameter is spelled WorktypeID with a lowercase t. The mapper below uses that
            // exact spelling as its key, so the two must be renamed together.
            db.AddInParameter(dbCommand, "WorktypeID", DbType.Int32, domainObject.WorkTypeID);

            db.AddInParameter(dbCommand, "ContractID", DbType.Int32, domainObject.ContractID);

            db.AddInParameter(dbCommand, "ProductID", DbType.Int32, domainObject.ProductID);

            db.AddInParameter(dbCommand, "GradeID", DbType.Int32, domainObject.GradeID);

            db.AddInParameter(dbCommand, "ClientID", DbType.Int32, domainObject.ClientID);

            // DivisionID is the single Int16 parameter, which matches the Int16? type of its
            // property.
            db.AddInParameter(dbCommand, "DivisionID", DbType.Int16, domainObject.DivisionID);

            db.AddInParameter(dbCommand, "Active", DbType.Boolean, domainObject.Active);

            // The value is a plain Boolean, so this parameter is never null. For example, FetchAll
            // = false is sent as false, not left empty.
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
            // Each recognised name returns the identical string. The match is case-sensitive, so
            // "worktypeid" falls through to the default branch.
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
                    // Any name without a case throws ArgumentException. The message comes from the
                    // shared resource string, and the rejected name is passed as the parameter
                    // name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }

        }
        #endregion
		
	}
}
