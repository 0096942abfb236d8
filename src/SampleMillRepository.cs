/*
 * Gives callers SampleMill reads and writes by pairing a factory that builds each stored procedure
 * command with the matching Repository base method. Every public method follows the same pattern:
 * build the factory, call the base method inside a try, and pass any SqlException together with
 * that factory to HandleSqlException. HandleSqlException throws on every path, so it turns a SQL
 * error into a repository exception, and the factory's name mapper ties a validation error to an
 * entity property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class SampleMillRepository : Repository<SampleMill>
    {
        private string databaseName = null;

        public SampleMillRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        ///<summary>
        ///Get All The SampleMill Details
        ///</summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.SampleMill> GetAllFromSampleMill()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSampleMillSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // A fresh NullableIdentity is passed because the selection factory's signature
                // requires an argument, even though the command needs no key.
                return Find<NullableIdentity>(selectionFactory, new GetAllFromSampleMillFactory(), nullableIdentity);
            }
            catch( SqlException ex )
            {
                // HandleSqlException always throws, so after a SqlException control never reaches
                // the fallback return below; the compiler still requires that return.
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SampleMill>();
        }

        ///<summary>
        ///Get Samplemill based on the SampleMillID
        ///</summary>
        public BraveNor.LIMS.DAL.BusinessEntities.SampleMill GetSampleMillBySampleMillID(int sampleMillIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSampleMillBySampleMillIDSelectionFactory();
            try
            {
                // Builds the row with the same row factory as GetAllFromSampleMill and
                // GetSampleMillSearch, so the ID procedure has to return the columns that factory
                // reads.
                return FindOne<int>(selectionFactory, new GetAllFromSampleMillFactory(), sampleMillIDField);
            }
            catch( SqlException ex )
            {
                HandleSqlException(ex, selectionFactory);
            }

            // Only reachable in the compiler's view; at runtime a SqlException leaves this method
            // as a thrown repository exception.
            return new SampleMill();
        }

        ///<summary>
        ///Get the Sample Mill Based On the JobID
        ///</summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.SampleMill> GetSampleMillByJobID(long jobIDIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetSampleMillByJobIDSelectionFactory();
            try
            {
                // The job ID is a long, unlike the int ID of a single SampleMill, and is passed to
                // the selection factory as it is.
                return Find<long>(selectionFactory, new GetSampleMillByJobIDFactory(), jobIDIDField);
            }
            catch( SqlException ex )
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SampleMill>();
        }

        ///<summary>
        ///Method to Add Data to SampleMill
        ///</summary>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.SampleMill sampleMill)
        {
            SampleMillInsertFactory insertFactory = new SampleMillInsertFactory();

            try
            {
                // Calls the base Add with the insert factory. The new key arrives through the
                // factory's SetNewID, which must run after the command executes.
                Add(insertFactory, sampleMill);

            }

            catch( SqlException ex )
            {
                // The insert factory doubles as the name mapper, so a validation error on "millID"
                // is reported against the MillID property.
                HandleSqlException(ex, insertFactory);
            }
        }

        ///<summary>
        ///Method To Remove Data from SampleMill
        ///</summary>
        public void Remove(int sampleMillID)
        {
            IDeleteFactory<int> deleteFactory = new SampleMillDeleteFactory();

            try
            {
                // A SqlException from the delete is translated with the delete factory's mapping,
                // which knows only "sampleMillID".
                Remove(deleteFactory, sampleMillID);
            }

            catch( SqlException ex )
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        ///<summary>
        ///Method To Save SampleMill
        ///</summary>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.SampleMill sampleMill)
        {
            SampleMillUpdateFactory updateFactory = new SampleMillUpdateFactory();
            try
            {
                // Update errors are mapped through SampleMillUpdateFactory, which uses the same
                // names as the insert factory.
                Save(updateFactory, sampleMill);
            }
            catch( SqlException ex )
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        public void InsertResultXML(string xml)
        {
            SampleMillInsertXMLFactory deleteFactory = new SampleMillInsertXMLFactory();
            try
            {
                // The XML string is the key handed to the base Remove overload along with the
                // factory that builds the command from it.
                Remove(deleteFactory, xml);
            }
            catch( SqlException ex )
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void UpdateResultXML(string xml)
        {
            SampleMillUpdateXMLFactory deleteFactory = new SampleMillUpdateXMLFactory();
            try
            {
                // Same path as InsertResultXML, but with the update XML factory.
                Remove(deleteFactory, xml);
            }
            catch( SqlException ex )
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.SampleMill> GetSampleMillSearch(long? sampleID, int? millID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSampleMillSearchIdentity> selectionFactory = new GetSampleMillSearchSelectionFactory();
            try
            {
                // The criteria object is built inside the try, so no SqlException can come from
                // building it; only the base Find can raise one.
                GetSampleMillSearchIdentity getSampleMillSearchIdentity = new GetSampleMillSearchIdentity(sampleID, millID, currentPage, pageSize, sortBy);
                return Find<GetSampleMillSearchIdentity>(selectionFactory, new GetAllFromSampleMillFactory(), getSampleMillSearchIdentity);
            }
            catch( SqlException ex )
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SampleMill>();
        }

        #region Handle SQL Exceptions

        /// <summary>
        /// Throws on every path. Only user-raised SQL errors get a specific exception, chosen by
        /// State, and everything else becomes a RepositoryFailureException that wraps the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if( ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError )
            {
                switch( ex.State )
                {
                    case SQLServer.ErrorCodes.ValidationError:
                    {
                        // Expects the first error message to be in the form "parameter:message".
                        // For example, "millID:Unknown mill" becomes the property name MillID and
                        // the text "Unknown mill". A message with no colon makes errorDetails[1]
                        // throw IndexOutOfRangeException, and a name the mapper does not know
                        // makes the mapper throw ArgumentException.
                        string[] errorDetails = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetails[0]), errorDetails[1], ex);
                    }


                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the SQL message text and wraps the
                        // original exception as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);

                    default:
                        // A user-raised error with any other State falls through to the generic
                        // failure below.
                        break;
                }
            }

            // Couldn't handle it, so throw the generic exception
            throw new RepositoryFailureException(ex);
        }

        #endregion Handle SQL Exceptions

    }
}
