/*
 * Supplies the parameterless GetAllFromJobQCRule stored-procedure command and, for error
 * reporting, maps database parameter names to JobQCRule property names. The repository passes this
 * factory to HandleSqlException so that a validation error raised by the procedure can name the
 * property involved.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromJobQCRuleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper

	{
        /// <summary>
        /// Create our database command
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The command carries no parameters, so the procedure alone decides which rows come
            // back.
            return db.GetStoredProcCommand("GetAllFromJobQCRule");
        }
        
        /// <summary>
        /// Map the name of database parameters to the corresponding JobQCRule business entities attributes
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching ignores case because the name is lowercased first, so "QCRuleSetID" and
            // "qcrulesetid" both return "QCRuleSetID". A null name throws NullReferenceException
            // from ToLower, and an unlisted name throws ArgumentException carrying that name.
            switch (dbParameter.ToLower())
            {
                case "jobid": return "jobID";
                case "qcrulesetid": return "QCRuleSetID";
                case "qcrulesetdetailid": return "QCRuleSetDetailID";
                case "departmentid": return "DepartmentID";
                case "samplecategoryid": return "SampleCategoryID";
                case "flagcolour": return "FlagColour";
                case "equationprefix": return "EquationPrefix";
                case "equation": return "Equation";
                case "errordescription": return "ErrorDescription";
                case "comments": return "Comments";
                case "createdon": return "CreatedOn";
                case "createdby": return "CreatedBy";
                default: throw new ArgumentException(dbParameter);
            }
        }
    }
}
