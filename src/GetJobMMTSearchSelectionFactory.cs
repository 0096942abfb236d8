/*
 * Turns a GetJobMMTSearchIdentity into a command for the GetJobMMTSearch stored procedure. It adds
 * one input parameter for each search member, with a fixed DbType. Values are passed exactly as
 * the identity holds them, so null criteria reach the procedure as null, and filtering, paging and
 * sorting are left to it. The name mapper returns every parameter name unchanged, unlike the
 * single-parameter mappers in the job-ID and delete factories, which throw for any other name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// The factory used to construct search job selection commands.
    /// </summary>
    internal sealed class GetJobMMTSearchSelectionFactory : ISelectionFactory<GetJobMMTSearchIdentity>,
      IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetJobMMTSearchIdentity> Members

        /// <summary>
        /// Construct a <see cref="DbCommand" /> that retrieves jobs.
        /// </summary>
        /// <param name="db">
        /// The <see cref="Database" /> instance.
        /// </param>
        /// <param name="domainObject">
        /// The domain Object.
        /// </param>
        /// <returns>
        /// The <see cref="DbCommand" />
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, GetJobMMTSearchIdentity domainObject)
        {
            // The command is created but not run here. Executing it and reading its rows is up to
            // the caller.
            var cmd = db.GetStoredProcCommand("GetJobMMTSearch");

            // If domainObject is null, this first member access throws NullReferenceException
            // before any parameter is added.
            db.AddInParameter(cmd, "JobName", DbType.String, domainObject.JobName);
            // Each DbType follows the member's type. The int? members go as Int32,
            // IsJobHoldingArea as Boolean, the four range dates as DateTime and the text criteria
            // as String.
            db.AddInParameter(cmd, "ClientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(cmd, "Lab", DbType.Int32, domainObject.Lab);
            db.AddInParameter(cmd, "ReceivedDateFrom", DbType.DateTime, domainObject.ReceivedDateFrom);
            db.AddInParameter(cmd, "ReceivedDateTo", DbType.DateTime, domainObject.ReceivedDateTo);
            db.AddInParameter(cmd, "PrepFinishedDateFrom", DbType.DateTime, domainObject.PrepFinishedDateFrom);
            db.AddInParameter(cmd, "PrepFinishedDateTo", DbType.DateTime, domainObject.PrepFinishedDateTo);
            db.AddInParameter(cmd, "JobTypeID", DbType.Int32, domainObject.JobTypeID);
            db.AddInParameter(cmd, "JobStatusID", DbType.Int32, domainObject.JobStatusID);
            db.AddInParameter(cmd, "ProductID", DbType.Int32, domainObject.ProductID);
            db.AddInParameter(cmd, "GradeID", DbType.Int32, domainObject.GradeID);
            db.AddInParameter(cmd, "IsJobHoldingArea", DbType.Boolean, domainObject.IsJobHoldingArea);
            db.AddInParameter(cmd, "SchemeID", DbType.Int32, domainObject.SchemeID);
            // Page number, page size and sort text are sent as given, including null. How they are
            // interpreted is decided only by the procedure.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(cmd, "SourceSystemJobName", DbType.String, domainObject.SourceSystemJobName);
            // Each Multiple*Ids value travels as a single String parameter, without being split or
            // checked.
            db.AddInParameter(cmd, "MultipleStatusIds", DbType.String, domainObject.MultipleStatusIds);
            db.AddInParameter(cmd, "MultipleGradeIds", DbType.String, domainObject.MultipleGradeIds);
            db.AddInParameter(cmd, "MultipleProductIds", DbType.String, domainObject.MultipleProductIds);
            db.AddInParameter(cmd, "MultipleLocationIds", DbType.String, domainObject.MultipleLocationIds);
            db.AddInParameter(cmd, "MultipleJobTypeIds", DbType.String, domainObject.MultipleJobTypeIds);
            db.AddInParameter(cmd, "MethodCode", DbType.String, domainObject.MethodCode);
            db.AddInParameter(cmd, "MultipleSchemeIds", DbType.String, domainObject.MultipleSchemeIds);
            db.AddInParameter(cmd, "MultipleClientIds", DbType.String, domainObject.MultipleClientIds);
            db.AddInParameter(cmd, "ClientSampleNo", DbType.String, domainObject.ClientSampleNo);
            db.AddInParameter(cmd, "LotRef", DbType.String, domainObject.LotRef);
            db.AddInParameter(cmd, "LotNo", DbType.String, domainObject.LotNo);
            // Flags and TestFlags are each sent alongside their operator as separate Int32 values,
            // paired only by name.
            db.AddInParameter(cmd, "Flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "FlagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(cmd, "TestFlags", DbType.Int32, domainObject.TestFlags);
            db.AddInParameter(cmd, "TestFlagsOperator", DbType.Int32, domainObject.TestFlagsOperator);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the DB parameter to the corresponding Property on the business entity.
        /// </summary>
        /// <param name="dbParameter">
        /// The parameter name as defined in the command.
        /// </param>
        /// <returns>
        /// The property name on the business entity that corresponds to the <paramref name="dbParameter"/>.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name maps to itself. For example, "currentPage" comes back as "currentPage",
            // and an unknown name also comes back unchanged instead of raising ArgumentException.
            return dbParameter;
        }

        #endregion
    }
}
