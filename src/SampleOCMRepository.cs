/*
 * Exposes SampleOCM queries and writes by pairing each operation with its factories and delegating
 * to the generic Repository base methods Find, FindOne, Add, Remove and Save. Every public method
 * wraps that call the same way: a SqlException is passed to HandleSqlException, together with the
 * factory that built the command. That factory doubles as the name mapper there, so a validation
 * error naming a stored-procedure parameter is reported against the matching entity property.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository Class for SampleOCM
    /// </summary>
    public sealed class SampleOCMRepository : Repository<SampleOCM>
    {
        #region Constructors

        /// <summary>
        /// Custom constructor.
        /// </summary>
        /// <param name="databaseName">database name.</param>
        public SampleOCMRepository(string databaseName)
            : base(databaseName)
        {
        }


        #endregion

        #region Public aggregate methods



        /// <returns>List{SampleOCM}</returns>
        public List<SampleOCM> GetAllFromSampleOCM()
        {
            // The selection factory builds the query, and the second factory turns rows into
            // SampleOCM objects. The same selection factory is handed to HandleSqlException as the
            // name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromSampleOCMSelectionFactory();

            try
            {
                NullableIdentity parameter = new NullableIdentity();

                return Find(factory, new GetAllFromSampleOCMFactory(), parameter, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, factory);
            }
            return new List<SampleOCM>();
        }



        /// <returns>SampleOCM</returns>
        public SampleOCM GetSampleOCMBySampleID(long SampleIDField)
        {
            ISelectionFactory<long> factory = new GetSampleOCMBySampleIDSelectionFactory();

            try
            {
                return FindOne(factory, new GetSampleOCMBySampleIDFactory(), SampleIDField, null);
            }

            catch (SqlException e)
            {
                HandleSqlException(e, factory);
            }

            return new SampleOCM();
        }

        /// <returns>List{SampleOCM}</returns>
        public List<SampleOCM> GetSampleOCMSearch(Nullable<long> sampleID,
        Nullable<long> jobID,
        String collantType,
        Nullable<long> flags,
        String jobName,
        String sampleName,
        Nullable<int> locationID, Nullable<int> currentPage, Nullable<int> pageSize, String sortBy)
        {
            ISelectionFactory<GetSampleOCMSearchIdentity> factory = new GetSampleOCMSearchSelectionFactory();

            try
            {
                // All ten arguments, including currentPage, pageSize and sortBy, are packed into
                // one identity object and passed on unchanged. Any of them may be null.
                GetSampleOCMSearchIdentity parameter = new GetSampleOCMSearchIdentity(
                    sampleID,
                    jobID,
                    collantType,
                    flags,
                    jobName,
                    sampleName,
                    locationID, currentPage, pageSize, sortBy);

                return Find(factory, new GetSampleOCMSearchFactory(), parameter, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, factory);
            }
            return new List<SampleOCM>();
        }

        /// <param name="sampleIds">string</param> 
        /// <returns>List{SampleOCM}</returns>
        public List<SampleOCM> GetManySampleOCMsByJsonSampleIDs(string sampleIds)
        {
            var factory = new GetManySampleOCMsByJsonSampleIDsSelectionFactory();
            try
            {
                // The sampleIds string is passed as it stands to the selection factory. Rows are
                // built by the same GetSampleOCMBySampleIDFactory used for single lookups.
                return Find(factory, new GetSampleOCMBySampleIDFactory(), sampleIds, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, factory);
            }
            return new List<SampleOCM>();
        }
        #endregion

        #region Public Single Object methods




        /// <param name="sampleOCM">SampleOCM Business Entity</param> 
        public void Add(SampleOCM sampleOCM)
        {
            SampleOCMInsertFactory factory = new SampleOCMInsertFactory();

            try
            {
                // The insert factory is also the mapper here. A validation error naming
                // collantType is therefore reported as property CollantType.
                Add(factory, sampleOCM, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, factory);
            }
        }

        /// <param name="SampleID">long</param> 
        public void Remove(long SampleID)
        {
            IDeleteFactory<long> factory = new SampleOCMDeleteFactory();

            try
            {
                Remove(factory, SampleID, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, factory);
            }
        }



        /// <param name="sampleOCM">SampleOCM Business Entity</param> 
        public void Save(SampleOCM sampleOCM)
        {
            SampleOCMUpdateFactory factory = new SampleOCMUpdateFactory();

            try
            {
                Save(factory, sampleOCM, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, factory);
            }
        }



        #endregion


        #region Public Single Value methods


        /// <returns>List{SampleOCM}</returns>
        public List<SampleOCM> ProcessManySampleOCMXML(string itemXML)
        {
            ISelectionFactory<string> factory = new ProcessManySampleOCMXMLSelectionFactory();

            try
            {


                return Find(factory, new ProcessManySampleOCMXMLFactory(), itemXML, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, factory);
            }
            return new List<SampleOCM>();
        }



        #endregion

        #region Private utility methods

        /// <summary>
        /// Every path ends in a throw. Only user-raised errors are sorted by State; anything else,
        /// including a user-raised error with an unlisted state, becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case 0x01:
                        {
                            // State 1 expects a message of the form parameter:text. For example,
                            // collantType:Required splits into collantType, mapped to CollantType,
                            // and Required. A message without a colon makes parts[1] throw
                            // IndexOutOfRangeException, and any text after a second colon is
                            // dropped.
                            string[] parts = ex.Errors[0].Message.Split(':');

                            // If the mapper rejects parts[0], as SampleOCMInsertFactory does for
                            // unknown names with ArgumentException, that exception propagates
                            // instead of the validation exception.
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                        }
                    case 0x02:
                        // State 2 keeps the original message and carries the SqlException as the
                        // inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
