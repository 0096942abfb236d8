/*
 * Builds the command that fetches one SuiteInclusionExclusion by its integer ID, and maps that
 * command's single parameter name back to the entity property. The selection identity is the bare
 * int, which is bound as an Int32 parameter of the stored procedure.
 */
using System;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSuiteInclusionExclusionBySuiteInclusionExclusionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the GetSuiteInclusionExclusionBySuiteInclusionExclusionIDSelectionFactory class.
        /// </summary>
        public GetSuiteInclusionExclusionBySuiteInclusionExclusionIDSelectionFactory()
            : base()
        {

        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members


        /// <summary>
        /// The comparison is exact and case-sensitive. "suiteInclusionExclusionID" maps to
        /// "SuiteInclusionExclusionID", but the PascalCase name itself, or any other name, throws
        /// with that name as the exception's parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "suiteInclusionExclusionID")
            {
                return "SuiteInclusionExclusionID";
            }
            else
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

        #region ISelectionFactory<int> Members


        /// <summary>
        /// The ID is bound to the parameter suiteInclusionExclusionID, the name the mapper knows.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int suiteInclusionExclusionID)
        {
            // No range check is made here, so zero or a negative ID goes to the procedure
            // unchanged.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSuiteInclusionExclusionBySuiteInclusionExclusionID");
            db.AddInParameter(dbCommand, "suiteInclusionExclusionID", DbType.Int32, suiteInclusionExclusionID);

            return dbCommand;
        }

        #endregion
    }
}
