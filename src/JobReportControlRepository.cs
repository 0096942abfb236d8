namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;

    /// <summary>
    /// Interface between the data repository and the domain layer (business entities).
    /// </summary>
    public sealed class JobReportControlRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JobReportControlRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        public JobReportControlRepository(string databaseName) : base(databaseName)
        {
        }

        /// <summary>
        /// Gets the job report control by job ID.
        /// </summary>
        /// <param name="jobIDField">The job ID field.</param>
        /// <returns>A Job Report Control list.</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl> GetJobReportControlByJobID(long jobIDField, DbTransaction dbTransaction = null)
        {
            // The selection factory is created outside the try block so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<long> getJobReportControlByJobIDSelectionFactory = new GetJobReportControlByJobIDSelectionFactory();

            try
            {
                // The optional transaction is passed through so this read can see rows written
                // earlier in the same transaction.
                return this.Find(getJobReportControlByJobIDSelectionFactory, new GetJobReportControlByJobIDFactory(), jobIDField, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, getJobReportControlByJobIDSelectionFactory);
            }

            // This is reached only when the code after the catch runs, and HandleSqlException
            // always throws. The line is there so every path returns a value.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl>();
        }

        /// <summary>
        /// Gets all from job report control.
        /// </summary>
        /// <returns>A JobReportControl list.</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl> GetAllFromJobReportControl()
        {
            ISelectionFactory<NullableIdentity> getAllFromJobReportControlSelectionFactory = new GetAllFromJobReportControlSelectionFactory();

            try
            {
                // The procedure takes no parameters. An empty identity is passed only to fill the
                // generic Find signature.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find(getAllFromJobReportControlSelectionFactory, new GetAllFromJobReportControlFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, getAllFromJobReportControlSelectionFactory);
            }

            // This is never reached after a SqlException, because HandleSqlException always
            // throws. It lets the method compile with a return on every path.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl>();
        }

        /// <summary>
        /// Gets the job report control by job report control ID.
        /// </summary>
        /// <param name="JobReportControlIDField">The job report control ID field.</param>
        /// <returns>A Job Report Control.</returns>
        public BraveNor.LIMS.DAL.BusinessEntities.JobReportControl GetJobReportControlByJobReportControlID(int JobReportControlIDField)
        {
            ISelectionFactory<int> getJobReportControlByJobReportControlIDSelectionFactory = new GetJobReportControlByJobReportControlIDSelectionFactory();

            try
            {
                return this.FindOne(getJobReportControlByJobReportControlIDSelectionFactory, new GetJobReportControlByJobReportControlIDFactory(), JobReportControlIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, getJobReportControlByJobReportControlIDSelectionFactory);
            }

            // This is never reached after a SqlException, because HandleSqlException always
            // throws. A caller does not get this empty entity in place of a database error.
            return new BraveNor.LIMS.DAL.BusinessEntities.JobReportControl();
        }

        /// <summary>
        /// Gets the job report control search.
        /// </summary>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        /// <returns>A Job Report Control list.</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl> GetJobReportControlSearch(int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetJobReportControlSearchIdentity> getJobReportControlSearchSelectionFactory = new GetJobReportControlSearchSelectionFactory();

            try
            {
                // All three values may be null. The selection factory decides how a missing page,
                // page size or sort key reaches the procedure.
                GetJobReportControlSearchIdentity getJobReportControlSearchIdentity = new GetJobReportControlSearchIdentity(currentPage, pageSize, sortBy);
                return this.Find(getJobReportControlSearchSelectionFactory, new GetJobReportControlSearchFactory(), getJobReportControlSearchIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, getJobReportControlSearchSelectionFactory);
            }

            // This is never reached after a SqlException, because HandleSqlException always
            // throws.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl>();
        }

        /// <summary>
        /// Adds the specified job report control.
        /// </summary>
        /// <param name="jobReportControl">The job report control.</param>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.JobReportControl jobReportControl, DbTransaction dbTransaction = null)
        {
            // The insert factory is kept in a variable so it serves twice: it builds the command
            // and maps names in validation errors.
            JobReportControlInsertFactory jobReportControlInsertFactory = new JobReportControlInsertFactory();

            try
            {
                // After the command runs, the insert factory's SetNewID copies the generated key
                // back into jobReportControl, so the entity passed in is changed by this call.
                this.Add(jobReportControlInsertFactory, jobReportControl, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, jobReportControlInsertFactory);
            }
        }

        /// <summary>
        /// Removes the specified job report control.
        /// </summary>
        /// <param name="JobReportControlID">The job report control ID.</param>
        public void Remove(int JobReportControlID, DbTransaction dbTransaction = null)
        {
            IDeleteFactory<int> jobReportControlDeleteFactory = new JobReportControlDeleteFactory();

            try
            {
                // Removing a row that does not exist raises no error here, unless the procedure
                // raises one itself.
                this.Remove(jobReportControlDeleteFactory, JobReportControlID, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, jobReportControlDeleteFactory);
            }
        }

        /// <summary>
        /// Deletes a JRC by JobID.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        public void RemoveByJobID(long jobID)
        {
            IDeleteFactory<long> deleteJobReportControlByJobIDDeleteFactory = new DeleteJobReportControlByJobIDDeleteFactory();

            try
            {
                // This deletes every report control row of the job in one procedure call. Unlike
                // Remove, it takes no transaction, so it cannot join a caller's transaction.
                this.Remove(deleteJobReportControlByJobIDDeleteFactory, jobID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteJobReportControlByJobIDDeleteFactory);
            }
        }

        /// <summary>
        /// Saves the specified job report control.
        /// </summary>
        /// <param name="jobReportControl">The job report control.</param>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.JobReportControl jobReportControl)
        {
            JobReportControlUpdateFactory jobReportControlUpdateFactory = new JobReportControlUpdateFactory();

            try
            {
                // Null is passed as the transaction, so the update always runs outside any
                // caller's transaction.
                this.Save(jobReportControlUpdateFactory, jobReportControl, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, jobReportControlUpdateFactory);
            }
        }

        /// <summary>
        /// Processes the many job report control XML.
        /// </summary>
        /// <param name="itemXML">The item XML.</param>
        /// <returns>A Job Report Control list.</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl> ProcessManyJobReportControlXML(string itemXML)
        {
            ISelectionFactory<string> processManyJobReportControlXMLSelectionFactory = new ProcessManyJobReportControlXMLSelectionFactory();

            try
            {
                // The XML string goes to the procedure unchanged. The rows it returns are built
                // into entities by ProcessManyJobReportControlXMLFactory.
                return this.Find(processManyJobReportControlXMLSelectionFactory, new ProcessManyJobReportControlXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, processManyJobReportControlXMLSelectionFactory);
            }

            // This is never reached after a SqlException, because HandleSqlException always
            // throws.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl>();
        }

        /// <summary>
        /// Translates a SQL exception into a RepositoryException or one of its derived classes and throws it.
        /// </summary>
        /// <param name="ex">The sql exception that is to be translated into a RepositoryException (or one of its derived classes).</param>
        /// <param name="mapper">The mapper to use to convert database parameter variable names to business entity property names.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Number 50000 is the error number SQL Server gives to errors raised with a message
            // string rather than a registered message number. The stored procedures use it, with
            // the error state, to report rule failures; any other number is treated as a plain
            // database failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // State 1 means a validation failure. The first error's message is read as
                        // "parameterName:message": the part before the first colon is the stored
                        // procedure parameter name, and the part after it is the text shown to the
                        // user. For "clientContactEmail:Email is required", the mapper turns the
                        // first part into the property ClientContactEmail.
                        string[] errors = ex.Errors[0].Message.Split(new char[] { ':' });
                        // The mapper passed in must know the parameter name the procedure reports.
                        // If it does not, its default branch throws ArgumentException instead of
                        // the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
                    // State 2 means the procedure found the row changed or missing, so the caller
                    // receives a concurrency error instead of a general failure.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Any other number or state ends up here, so this method never returns normally. Every
            // caller's catch block therefore ends in a throw.
            throw new RepositoryFailureException(ex);
        }
    }

    #region Delete Factories

    /// <summary>
    /// Delete Factory for JobReportControl type objects.
    /// </summary>
    internal sealed class JobReportControlDeleteFactory : IDeleteFactory<int>
    {
        /// <summary>
        /// Constructs the delete command for a JobReportControl record. A record in the database with this JobReportControl primary key is deleted.
        /// </summary>
        /// <param name="db">The database to construct the generic DbCommand from.</param>
        /// <param name="JobReportControlID">The job report control ID.</param>
        /// <returns>The delete command.</returns>
        public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int JobReportControlID)
        {
            // The procedure deletes by primary key, so at most one row matches.
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteJobReportControl");

            db.AddInParameter(deleteCommand, "JobReportControlID", DbType.Int32, JobReportControlID);

            return deleteCommand;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>A Business Entity Property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the key parameter can appear in a validation message from this procedure. Any
            // other name throws ArgumentException.
            switch (dbParameter)
            {
                case "JobReportControlID":
                    return "JobReportControlID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    /// <summary>
    /// Delete Factory for Delete JRC By JobID
    /// </summary>
    internal sealed class DeleteJobReportControlByJobIDDeleteFactory : IDeleteFactory<long>
    {
        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="jobID">The job ID.</param>
        /// <returns>The delete command.</returns>
        public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, long jobID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteJobReportControlByJobID");

            // The job ID is a 64-bit value, matching the long job IDs used by the other factories
            // in this file.
            db.AddInParameter(deleteCommand, "jobID", DbType.Int64, jobID);

            return deleteCommand;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>A Business Entity Property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The name is returned as given, in lower camel case. It is not changed to the
            // entity's JobID casing.
            switch (dbParameter)
            {
                case "jobID":
                    return "jobID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion

    #region Insert Factories

    /// <summary>
    /// Insert Factory for JobReportControl type objects.
    /// </summary>
    internal sealed class JobReportControlInsertFactory : IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl>
    {
        /// <summary>
        /// Constructs the insert command for a JobReportControl record. A record is created in the datastore with the attributes of the given JobReportControl.
        /// </summary>
        /// <param name="db">The database who will construct the generic DbCommand.</param>
        /// <param name="jobReportControl">The job report control.</param>
        /// <returns>The insert command.</returns>
        public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, BraveNor.LIMS.DAL.BusinessEntities.JobReportControl jobReportControl)
        {
            DbCommand insertCommand = db.GetStoredProcCommand("InsertJobReportControl");

            db.AddInParameter(insertCommand, "jobID", DbType.Int64, jobReportControl.JobID);
            // A null property is sent as a parameter with no value, so the procedure receives SQL
            // NULL. The parameter must still be added, because the procedure expects every
            // parameter.
            if (!jobReportControl.ClientContactID.HasValue)
            {
                db.AddInParameter(insertCommand, "clientContactID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "clientContactID", DbType.Int32, jobReportControl.ClientContactID);
            }
            if (!jobReportControl.Flags.HasValue)
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32, jobReportControl.Flags);
            }
            if (!jobReportControl.ClientID.HasValue)
            {
                db.AddInParameter(insertCommand, "clientID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "clientID", DbType.Int32, jobReportControl.ClientID);
            }
            // Strings are checked for null only. An empty string is sent as an empty value, not as
            // NULL.
            if (jobReportControl.ClientContactName == null)
            {
                db.AddInParameter(insertCommand, "clientContactName", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "clientContactName", DbType.String, jobReportControl.ClientContactName);
            }
            if (jobReportControl.ClientContactPhone == null)
            {
                db.AddInParameter(insertCommand, "clientContactPhone", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "clientContactPhone", DbType.String, jobReportControl.ClientContactPhone);
            }
            if (jobReportControl.ClientContactEmail == null)
            {
                db.AddInParameter(insertCommand, "clientContactEmail", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "clientContactEmail", DbType.String, jobReportControl.ClientContactEmail);
            }

            // Size 4 is the byte width of an Int32. The procedure writes the new identity into
            // this parameter, which SetNewID reads after execution.
            db.AddOutParameter(insertCommand, "jobReportControlID", DbType.Int32, 4);

            return insertCommand;
        }

        /// <summary>
        /// Sets the new ID.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="command">The command.</param>
        /// <param name="jobReportControl">The job report control.</param>
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.JobReportControl jobReportControl )
        {
            // The cast to int assumes the procedure always set the output. If the output is still
            // DBNull, the cast throws InvalidCastException.
            int newId = (int)db.GetParameterValue(command, "JobReportControlID");
            jobReportControl.JobReportControlID = newId;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>A Business Entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The names must match the parameter names added in ConstructInsertCommand, because
            // validation messages from the procedure name them that way.
            switch (dbParameter)
            {
                case "jobReportControlID":
                    return "JobReportControlID";
                case "jobID":
                    return "JobID";
                case "clientContactID":
                    return "ClientContactID";
                case "flags":
                    return "Flags";
                case "clientID":
                    return "ClientID";
                case "clientContactName":
                    return "ClientContactName";
                case "clientContactPhone":
                    return "ClientContactPhone";
                case "clientContactEmail":
                    return "ClientContactEmail";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion

    #region Update Factories

    /// <summary>
    /// Update Factory for JobReportControl type objects.
    /// </summary>
    internal class JobReportControlUpdateFactory : IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.JobReportControl>
    {
        /// <summary>
        /// Constructs the update command for a JobReportControl record. The record in the datastore that has the same primary key as the given JobReportControl is updated with the attributes of the given JobReportControl.
        /// </summary>
        /// <param name="db">The database that will construct the generic DbCommand.</param>
        /// <param name="jobReportControl">The job report control.</param>
        /// <returns>The update command.</returns>
        public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, BraveNor.LIMS.DAL.BusinessEntities.JobReportControl jobReportControl)
        {
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateJobReportControl");

            // The key picks the row to update, and every other column is overwritten. A null
            // property clears the column, so callers must send the full entity, not only the
            // changed fields.
            db.AddInParameter(updateCommand, "jobReportControlID", DbType.Int32, jobReportControl.JobReportControlID);
            db.AddInParameter(updateCommand, "jobID", DbType.Int64, jobReportControl.JobID);
            if (!jobReportControl.ClientContactID.HasValue)
            {
                db.AddInParameter(updateCommand, "clientContactID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "clientContactID", DbType.Int32, jobReportControl.ClientContactID);
            }
            if (!jobReportControl.Flags.HasValue)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, jobReportControl.Flags);
            }
            if (!jobReportControl.ClientID.HasValue)
            {
                db.AddInParameter(updateCommand, "clientID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "clientID", DbType.Int32, jobReportControl.ClientID);
            }
            if (jobReportControl.ClientContactName == null)
            {
                db.AddInParameter(updateCommand, "clientContactName", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "clientContactName", DbType.String, jobReportControl.ClientContactName);
            }
            if (jobReportControl.ClientContactPhone == null)
            {
                db.AddInParameter(updateCommand, "clientContactPhone", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "clientContactPhone", DbType.String, jobReportControl.ClientContactPhone);
            }
            if (jobReportControl.ClientContactEmail == null)
            {
                db.AddInParameter(updateCommand, "clientContactEmail", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "clientContactEmail", DbType.String, jobReportControl.ClientContactEmail);
            }

            return updateCommand;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>A Business Entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This list must stay in step with the parameters added in ConstructUpdateCommand. A
            // name missing here turns a validation error into an ArgumentException.
            switch (dbParameter)
            {
                case "jobReportControlID":
                    return "JobReportControlID";
                case "jobID":
                    return "JobID";
                case "clientContactID":
                    return "ClientContactID";
                case "flags":
                    return "Flags";
                case "clientID":
                    return "ClientID";
                case "clientContactName":
                    return "ClientContactName";
                case "clientContactPhone":
                    return "ClientContactPhone";
                case "clientContactEmail":
                    return "ClientContactEmail";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion
}
