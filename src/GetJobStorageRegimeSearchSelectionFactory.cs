/*
 * Turns a GetJobStorageRegimeSearchIdentity into a command for the GetJobStorageRegimeSearch
 * stored procedure, with one input parameter per identity property. It also maps the database
 * parameter names back to property-name strings. ConstructSelectCommand only builds the command;
 * running it and reading rows is up to the caller. The class keeps no fields, so its two methods
 * can be called in any order.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Instances of this class are specialized in constructing ADO.NET selection
    /// commands. The commands are constructed for a given type of identity-class.
    /// Each instance of this class is only suited for one particular identity type.
    /// </summary>
    internal sealed class GetJobStorageRegimeSearchSelectionFactory : ISelectionFactory<GetJobStorageRegimeSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        #region Construction

		public GetJobStorageRegimeSearchSelectionFactory()
		{
		}
           
		#endregion

		#region Methods

		/// <summary>
		/// Constructs a <see cref="DbCommand"/> that, when executed, should return
		/// the set of job storage regime rows matching the supplied identity.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetJobStorageRegimeSearchIdentity domainObject)
        {
            const string spName = "GetJobStorageRegimeSearch";
            
            // GetStoredProcCommand creates a command whose type is StoredProcedure. The mixed
            // spellings used below (JobID but storageMaterialTypeID) are the exact strings the
            // mapper further down recognises.
            DbCommand dbCommand = db.GetStoredProcCommand(spName);
            // A nullable property with no value boxes to a null reference, so that parameter's
            // Value is null rather than DBNull.Value. The insert factories handle this
            // differently, by passing DBNull.Value explicitly.
            db.AddInParameter(dbCommand,"JobID",DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand,"SampleID",DbType.Int64, domainObject.SampleID);
            db.AddInParameter(dbCommand,"JobStorageRegimeID",DbType.Int32, domainObject.JobStorageRegimeID);
            db.AddInParameter(dbCommand,"ClientStorageConfigurationID",DbType.Int32, domainObject.ClientStorageConfigurationID);
            db.AddInParameter(dbCommand,"Comments",DbType.String, domainObject.Comments);      
            db.AddInParameter(dbCommand,"Flags",DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand,"FlagsOperator",DbType.Int32, domainObject.FlagsOperator);
            // From here the parameter names start with a lower-case letter, and
            // MapDbParameterToBusinessEntityProperty matches these exact spellings.
            db.AddInParameter(dbCommand,"storageMaterialTypeID",DbType.Int32, domainObject.StorageMaterialTypeID);
            db.AddInParameter(dbCommand,"currentPage",DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand,"pageSize",DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(dbCommand, "recordID", DbType.String, domainObject.RecordID);
            
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A C# string switch compares ordinally and case-sensitively. For example, "JobID"
            // returns "JobID", but "jobID" falls to the default case and throws.
            switch (dbParameter)
            {
                case "JobID":
                    return "JobID";

                case "JobStorageRegimeID":
                    return "jobStorageRegimeID";

                case "ClientStorageConfigurationID":
                    return "ClientStorageConfigurationID";

                case "JobStorageDescription":
                    return "jobStorageDescription";

                case "Comments":
                    return "comments";

                case "Flags":
                    return "Flags";

                case "FlagsOperator":
                    return "FlagsOperator";

                case "SampleID":
                    return "sampleID";

                case "storageMaterialTypeID":
                    return "storageMaterialTypeID";

                case "currentPage":
                    return "currentPage";

                case "pageSize":
                    return "pageSize";

                case "sortBy":
                    return "sortBy";

                case "belongsTo":
                    return "BelongsTo";

                case "recordID":
                    return "RecordID";

                default:
                    // Any name not listed, including null, ends here and throws an
                    // ArgumentException whose parameter name is dbParameter.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
