using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Constructs SelectCommand objects with pre-hydrated parameters
	/// with information provided in a SqlKeyBase instance
	/// </summary>
	internal sealed class GetAllFromQCRuleSetDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Creates a <see cref="DbCommand"/> object configured to query a QCRuleSetDetail
        /// </summary>
        /// <param name="db">The <see cref="Database"/> object the command will be executed on</param>
        /// <param name="nullableIdentity">A incomplete <see cref="QCRuleSetDetail"/> object</param>
        /// <returns>A configured <see cref="DbCommand"/></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {

            // The procedure takes no parameters, so the identity argument is never read.
            return db.GetStoredProcCommand("GetAllFromQCRuleSetDetail");
        }

        /// <summary>
        /// Gets the Business Entity Name for the provided database field name
        /// </summary>
        /// <param name="dbParameter">The name of the database field</param>
        /// <returns>The correct business entity field name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            // The name is lowercased first, so matching ignores case; every case label must
            // therefore be written in lower case.
            switch (dbParameter.ToLower())
            {
                // This mapper covers only the names listed here, and any other name throws an
                // ArgumentException.
                case "equationsetdetailid":
                    return "QCRuleSetDetailID";
                case "equationsetid":
                    return "EquationSetID";
                case "equationprefix":
                    return "EquationPrefix";
                case "equationdescription":
                    return "EquationDescription";
                case "equation":
                    return "Equation";
                case "active":
                    return "Active";
                case "lastupdatedon":
                    return "LastUpdatedOn";
                case "lastupdatedby":
                    return "LastUpdatedBy";
                case "createdon":
                    return "CreatedOn";
                case "createdby":
                    return "CreatedBy";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

	}
}
