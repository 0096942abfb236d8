using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;


namespace BraveNor.LIMS.DAL.DataAccess {
  
  /// <summary>
  /// Repository for submission e-mail attachments. Every public call runs one stored procedure
  /// through a factory and turns any SqlException into a repository exception via
  /// HandleSqlException.
  /// </summary>
  public sealed class SubmissionEmailAttachmentRepository : Repository<SubmissionEmailAttachment> {

    public SubmissionEmailAttachmentRepository(string databaseName)
      : base(databaseName) { }

		/// <summary>
		/// Returns every attachment. NullableIdentity is passed only because Find needs an
		/// identity; the selection factory ignores it.
		/// </summary>
		public List<SubmissionEmailAttachment> GetAllFromSubmissionEmailAttachment() {
			var selectionFactory = new GetAllFromSubmissionEmailAttachmentSelectionFactory();
			try {
				var nullableIdentity = new NullableIdentity();

				return Find(selectionFactory, new GetAllFromSubmissionEmailAttachmentFactory(), nullableIdentity);
			} catch(SqlException ex) {
				HandleSqlException(ex, selectionFactory);
			}

			// Reached only if HandleSqlException returns, which the shown code never does, since
			// every path there throws.
			return new List<SubmissionEmailAttachment>();
		}

		/// <summary>
		/// Despite the parameter name, the value is the submission e-mail ID used to filter
		/// attachments.
		/// </summary>
		public List<SubmissionEmailAttachment> GetSubmissionEmailAttachmentsBySubmissionEmailID(Int32 submissionEmailAttachmentID) {
			var selectionFactory = new GetSubmissionEmailAttachmentsBySubmissionEmailIDSelectionFactory();
			try {
				return Find(selectionFactory, new GetSubmissionEmailAttachmentsBySubmissionEmailIDFactory(), submissionEmailAttachmentID);
			} catch(SqlException ex) {
				HandleSqlException(ex, selectionFactory);
			}

			return new List<SubmissionEmailAttachment>();
		}

		/// <summary>
		/// Returns a single attachment by its ID through FindOne rather than a list.
		/// </summary>
		public SubmissionEmailAttachment GetSubmissionEmailAttachmentBySubmissionEmailAttachmentID(Int32 SubmissionEmailAttachmentIDField) {
			var selectionFactory = new GetSubmissionEmailAttachmentBySubmissionEmailAttachmentIDSelectionFactory();
			try {
				return FindOne(selectionFactory, new GetSubmissionEmailAttachmentBySubmissionEmailAttachmentIDFactory(), SubmissionEmailAttachmentIDField);
			} catch(SqlException ex) {
				HandleSqlException(ex, selectionFactory);
			}

			// Reached only if HandleSqlException returns; every path there throws.
			return new SubmissionEmailAttachment();
		}
			
		/// <summary>
		/// Null arguments are passed on unchanged, so how each one filters is decided by the stored
		/// procedure. currentPage, pageSize and sortBy control paging and order.
		/// </summary>
		public List<SubmissionEmailAttachment> GetSubmissionEmailAttachmentSearch(Int32? submissionEmailAttachmentID, string fileName, string fileType, Int32? statusID, Int32? formID, Int32? submissionEmailID, Int64? jobID, string jobName, Int32? flags, Int32? currentPage, Int32? pageSize, string sortBy) {
			var selectionFactory = new GetSubmissionEmailAttachmentSearchSelectionFactory();
			try {
				var getSubmissionEmailAttachmentSearchIdentity = new GetSubmissionEmailAttachmentSearchIdentity(submissionEmailAttachmentID, fileName, fileType, statusID, formID, submissionEmailID, jobID, jobName, flags, currentPage, pageSize, sortBy);

				return Find(selectionFactory, new GetSubmissionEmailAttachmentSearchFactory(), getSubmissionEmailAttachmentSearchIdentity);
			} catch(SqlException ex) {
				HandleSqlException(ex, selectionFactory);
			}

			return new List<SubmissionEmailAttachment>();
		}

    /// <summary>
    /// Insert failures surface as RepositoryValidationException, ConcurrencyViolationException or
    /// RepositoryFailureException, never as SqlException.
    /// </summary>
    public void Add(SubmissionEmailAttachment submissionEmailAttachment) {
      var insertFactory = new SubmissionEmailAttachmentInsertFactory();
      try {
        Add(insertFactory, submissionEmailAttachment);
      } catch(SqlException ex) {
        HandleSqlException(ex, insertFactory);
      }
    }

    public void Remove(Int32 SubmissionEmailAttachmentID) {
      var deleteFactory = new SubmissionEmailAttachmentDeleteFactory();
      try {
        Remove(deleteFactory, SubmissionEmailAttachmentID);
      } catch(SqlException ex) {
        HandleSqlException(ex, deleteFactory);
      }
    }
		
    /// <summary>
    /// LastUpdatedOn on the entity must be the value read from the database; the procedure compares
    /// it to detect concurrent edits.
    /// </summary>
    public void Save(SubmissionEmailAttachment submissionEmailAttachment) {
      var updateFactory = new SubmissionEmailAttachmentUpdateFactory();
      try {
        Save(updateFactory, submissionEmailAttachment);
      } catch(SqlException ex) {
        HandleSqlException(ex, updateFactory);
      }
    }

    /// <summary>
    /// Always throws. The mapper must be the factory that built the failing command, so that its
    /// parameter names can be turned back into property names.
    /// </summary>
    private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper) {
      // All business rule breaches are created from RAISERROR statements. The exceptions of such statements are user defined and
      // equal 50000.
      if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) {
        // A business rule that refers to one of the fields has been breached, create an instance of RepositoryValidationException
        // that contains that field name as well as the message.
        switch(ex.State) {
          // The message must contain a colon. Only the parts before the first colon and between
          // the first and second are used, so text after a second colon is dropped. A message
          // without a colon makes temp[1] throw IndexOutOfRangeException, and an unknown parameter
          // name makes the mapper throw ArgumentException.
          case SQLServer.ErrorCodes.ValidationError:
            // All RepositoryValidationExceptions raised from the database follow a strict format: the errors are set to
            // contain a string separated by a colon; parameter name:message.
            // First, the parameter name needs converting back to its corresponding property name, which could be the same, or
            // could be different. Then, just construct an instance of the RepositoryValidationException and throw it.
            var temp = ex.Errors[0].Message.Split(':');
            // For example, "fileName:Required" becomes a validation error on FileName with the
            // message "Required".
            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(temp[0]), temp[1], ex);

          case SQLServer.ErrorCodes.ConcurrencyViolationError:
            // The procedures in this repository are designed to compare the LastUpdatedOn parameter provided to the one persisted.
            // IF they do not match, a concurrency violation has occurred (as the row has been updated by another user since it was retrieved) and
            // a ConcurrencyViolationException is raised.
            throw new ConcurrencyViolationException(ex.Message, ex);
        }
      }

      // There is nothing we can do with any other exception so raise a generic RepositoryFailureException here.
      throw new RepositoryFailureException(ex);
    }

  }

}
