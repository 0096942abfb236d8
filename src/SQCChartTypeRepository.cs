/*
 * Exposes read, search, insert, delete, update and bulk XML operations on SQCChartType records
 * through the generic Repository base. Each method pairs a base call with the factory that builds
 * its stored procedure command. Every public method catches SqlException and passes it to
 * HandleSqlException, which throws on every path. That method turns the error into a
 * RepositoryFailureException, a RepositoryValidationException or a ConcurrencyViolationException.
 * The class declares no fields, and the database name goes straight to the base constructor.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
#pragma warning disable SA1600
    using BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    public sealed class SQCChartTypeRepository : Repository<SQCChartType>
    {
        public SQCChartTypeRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Creates a fresh selection factory on each call and passes an empty NullableIdentity,
        /// because the procedure that returns all rows takes no parameters.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.SQCChartType> GetAllFromSQCChartType()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSQCChartTypeSelectionFactory();

            try
            {
                NullableIdentity identity = new NullableIdentity();
                return this.Find<NullableIdentity>(selectionFactory, new GetAllFromSQCChartTypeFactory(), identity, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }

            // HandleSqlException throws on every path, so this line is never reached after a
            // catch. It satisfies the compiler's rule that every code path returns a value.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.SQCChartType>();
        }

        /// <summary>
        /// Looks up one chart type by key through FindOne. The selection factory is created before
        /// the try so that the catch block can pass it to HandleSqlException as the name mapper.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.SQCChartType GetSQCChartTypeBySQCChartTypeID(int SQCChartTypeIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSQCChartTypeBySQCChartTypeIDSelectionFactory();

            try
            {
                return this.FindOne<int>(selectionFactory, new GetSQCChartTypeBySQCChartTypeIDFactory(), SQCChartTypeIDField, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }

            return new BraveNor.LIMS.DAL.BusinessEntities.SQCChartType();
        }

        /// <summary>
        /// Wraps the six search inputs in a GetSQCChartTypeSearchIdentity so they travel as one
        /// identity argument. Null inputs are passed through unchanged for the procedure to
        /// interpret.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.SQCChartType> GetSQCChartTypeSearch(int? sQCChartTypeID, string name, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSQCChartTypeSearchIdentity> selectionFactory = new GetSQCChartTypeSearchSelectionFactory();

            try
            {
                GetSQCChartTypeSearchIdentity identity = new GetSQCChartTypeSearchIdentity(sQCChartTypeID, name, flags, currentPage, pageSize, sortBy);
                return this.Find<GetSQCChartTypeSearchIdentity>(selectionFactory, new GetSQCChartTypeSearchFactory(), identity, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.SQCChartType>();
        }
        /// <summary>
        /// Delegates to base.Add with an SQCChartTypeInsertFactory, which supplies both the command
        /// and the SetNewID step that writes the generated key onto the entity.
        /// </summary>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.SQCChartType sQCChartType)
        {
            SQCChartTypeInsertFactory insertFactory = new SQCChartTypeInsertFactory();

            try
            {
                base.Add(insertFactory, sQCChartType, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, insertFactory);
            }
        }

        /// <summary>
        /// Deletes by key with SQCChartTypeDeleteFactory. A SQL validation error is mapped through
        /// that factory, so its message prefix must use that factory's parameter names.
        /// </summary>
        public void Remove(int SQCChartTypeID)
        {
            IDeleteFactory<int> deleteFactory = new SQCChartTypeDeleteFactory();

            try
            {
                base.Remove<int>(deleteFactory, SQCChartTypeID, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, deleteFactory);
            }
        }

        /// <summary>
        /// Updates through SQCChartTypeUpdateFactory, which sends the key together with all six
        /// other columns.
        /// </summary>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.SQCChartType sQCChartType)
        {
            SQCChartTypeUpdateFactory updateFactory = new SQCChartTypeUpdateFactory();

            try
            {
                base.Save(updateFactory, sQCChartType, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, updateFactory);
            }
        }

        /// <summary>
        /// Passes the XML string unchanged to the bulk procedure and returns the entities that
        /// ProcessManySQCChartTypeXMLFactory builds from its result rows.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.SQCChartType> ProcessManySQCChartTypeXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManySQCChartTypeXMLSelectionFactory();
            try
            {
                return Find<string>(selectionFactory, new ProcessManySQCChartTypeXMLFactory(), itemXML, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }

            return new List<SQCChartType>();
        }

        /// <summary>
        /// Every branch ends in a throw, so a caller never continues normally after calling this
        /// method. The mapper turns the parameter name in a validation message into a property
        /// name.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedures themselves, identified by
            // SQLServer.ErrorCodes.SqlUserRaisedError, are examined further. Any other error
            // number becomes a RepositoryFailureException that wraps the original.
            if (ex.Number != SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                throw new RepositoryFailureException(ex);
            }

            switch (ex.State)
            {
                case SQLServer.ErrorCodes.ValidationError:
                    // The first error's message must contain a colon, with the parameter name
                    // before it. For example, "name:Name is required" splits into "name", which
                    // the mapper turns into Name, and "Name is required". Text after a second
                    // colon is dropped. If the mapper does not know the prefix, its
                    // ArgumentException propagates instead of a RepositoryValidationException.
                    string[] messageParts = ex.Errors[0].Message.Split(':');
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                // Any other State value for a user-raised error falls to the default branch and
                // becomes a RepositoryFailureException.
                case SQLServer.ErrorCodes.ConcurrencyViolationError:
                    throw new ConcurrencyViolationException(ex.Message, ex);
                default:
                    throw new RepositoryFailureException(ex);
            }
        }
    }
}
