/*
 * Builds the GetBatchObjectsSearch stored-procedure command from a GetBatchObjectsSearchIdentity,
 * adding one input parameter per identity property in constructor order. It also maps those
 * parameter names back to the identity's property names. Null filters are handed to the parameters
 * as is, with no HasValue branching, so the procedure sees every parameter on each call.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create the command to retrieve a collection of GetBatchObjectsSearch 
    /// for a given GetBatchObjectsSearchIdentity
    /// </summary>
    internal sealed class GetBatchObjectsSearchSelectionFactory : ISelectionFactory<GetBatchObjectsSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the selection command for the stored procedure named GetBatchObjectsSearch
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="domainObject">GetBatchObjectsSearchIdentity</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, GetBatchObjectsSearchIdentity domainObject)
        {
            // Only builds the command; executing it and reading rows is left to the caller.
            DbCommand cmd = db.GetStoredProcCommand("GetBatchObjectsSearch");
            // Nullable values are passed directly, so a null filter becomes a parameter with a
            // null value rather than being left out.
            db.AddInParameter(cmd, "batchObjectsID", DbType.Int64, domainObject.BatchObjectsID);
		    db.AddInParameter(cmd, "batchID", DbType.Int64, domainObject.BatchID);
		    db.AddInParameter(cmd, "objectID", DbType.Int64, domainObject.ObjectID);
		    db.AddInParameter(cmd, "objectType", DbType.String, domainObject.ObjectType);
		    db.AddInParameter(cmd, "sampleID", DbType.Int64, domainObject.SampleID);
		    db.AddInParameter(cmd, "flag", DbType.Int32, domainObject.Flag);
		    // flagOperator is sent as a plain Int32 alongside flag; how the two combine is left to
		    // the procedure.
		    db.AddInParameter(cmd, "flagOperator", DbType.Int32, domainObject.FlagOperator);
		    // currentPage and pageSize are passed as given, with no check here for zero, negative
		    // or null values.
		    db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
		    db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
		    db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// Each of the ten parameter names maps to the identity property of the same name with its
        /// first letter upper-cased, for example sortBy to SortBy.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
               {

                    case "batchObjectsID":
                        return "BatchObjectsID";
                
                    case "batchID":
                        return "BatchID";
                
                    case "objectID":
                        return "ObjectID";
                
                    case "objectType":
                        return "ObjectType";
                
                    case "sampleID":
                        return "SampleID";
                
                    case "flag":
                        return "Flag";
                
                    case "flagOperator":
                        return "FlagOperator";
                
                    case "currentPage":
                        return "CurrentPage";
                
                    case "pageSize":
                        return "PageSize";
                
                    case "sortBy":
                        return "SortBy";
                
                        // Any other name, including a differently cased one such as SortBy, throws
                        // ArgumentException carrying the unmatched name.
                        default:
                          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                     GenericResources.InvalidParameterName),
                  dbParameter);
                    }
        }

    }
}
