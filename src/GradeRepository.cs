/*
 * Exposes the Grade operations of the data layer. Each public method pairs the factories that
 * build its stored procedure command and turn rows into Grade objects, then hands both to the
 * Repository<Grade> base methods Find, FindOne, Add, Remove or Save. Every method catches only
 * SqlException and passes it to HandleSqlException along with the factory that built the command,
 * which also serves as the name mapper. HandleSqlException turns the error into
 * RepositoryValidationException, ConcurrencyViolationException or RepositoryFailureException, so
 * callers do not see SqlException from these calls.
 */
using System;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GradeRepository.
    /// </summary>
    public sealed class GradeRepository : Repository<Grade>
    {        
        /// <summary>
        /// The database name goes unchanged to the base Repository&lt;Grade&gt; constructor.
        /// </summary>
        public GradeRepository(string databaseName)
            : base(databaseName)     
        {
        }
		
        public List<Grade> GetAllFromGrade()
        {	    
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromGradeSelectionFactory();
			
            try 
            {
                NullableIdentity identity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromGradeFactory(), identity);
			}
			catch (SqlException sqlEcxeption)
			{
				HandleSqlException(sqlEcxeption, selectionFactory);
            }
            
            // HandleSqlException throws on every path, so this return is never reached. It is
            // needed only because the compiler cannot see that the call never returns.
            return new List<Grade>();
        }
        
        public Grade GetGradeByGradeID(int GradeIDField)
        {	    
            ISelectionFactory<int> selectionFactory = new GetGradeByGradeIDSelectionFactory();
			
            try 
            {
				return FindOne(selectionFactory, new GetGradeByGradeIDFactory(), GradeIDField);
			}
			catch (SqlException sqlEcxeption)
			{
				HandleSqlException(sqlEcxeption, selectionFactory);
            }
            
            return new Grade();
        }
        
        /// <summary>
        /// Every search argument is optional and is forwarded unchanged inside a
        /// GetGradeSearchIdentity.
        /// </summary>
        public List<Grade> GetGradeSearch(int? gradeID, 
              short? divisionID, 
              string gradeName, 
              string gradeDescription, 
              bool? active, 
              int? flags, 
              int? currentPage, 
              int? pageSize, 
              string sortBy)
        {	    
            ISelectionFactory<GetGradeSearchIdentity> selectionFactory = new GetGradeSearchSelectionFactory();
			
            try 
            {
                GetGradeSearchIdentity identity = new GetGradeSearchIdentity(gradeID, divisionID, gradeName, gradeDescription, active, flags, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetGradeSearchFactory(), identity);
			}
			catch (SqlException sqlEcxeption)
			{
				HandleSqlException(sqlEcxeption, selectionFactory);
            }
            
            return new List<Grade>();
        }
        
        public void Add(Grade grade)
        {
			GradeInsertFactory insertFactory = new GradeInsertFactory();
			try 
			{
				// The insert factory builds the command and is also the mapper used in the catch,
				// so its parameter names are the ones a validation error can name.
				Add(insertFactory, grade);
			}
			catch (SqlException sqlEcxeption)
			{
				HandleSqlException(sqlEcxeption, insertFactory);
			}
        }
        
        public void Remove(int GradeID)
        {
        	IDeleteFactory<int> deleteFactory = new GradeDeleteFactory();
			try 
			{
				Remove(deleteFactory, GradeID);
			}
			catch (SqlException sqlEcxeption)
			{
				HandleSqlException(sqlEcxeption, deleteFactory);
			}
        }
        
        public void Save(Grade grade)
        {
            GradeUpdateFactory updateFactory = new GradeUpdateFactory();
			try 
			{
				Save(updateFactory, grade);
			}
			catch (SqlException sqlEcxeption)
			{
				HandleSqlException(sqlEcxeption, updateFactory);
			}
        }
        
        /// <summary>
        /// The XML string is sent whole as one parameter, and each returned row becomes a Grade
        /// through ProcessManyGradeXMLFactory.
        /// </summary>
        public List<Grade> ProcessManyGradeXML(string itemXML)
        {	    
            ISelectionFactory<string> selectionFactory = new ProcessManyGradeXMLSelectionFactory();
			
            try 
            {
				return Find(selectionFactory, new ProcessManyGradeXMLFactory(), itemXML);
			}
			catch (SqlException sqlEcxeption)
			{
				HandleSqlException(sqlEcxeption, selectionFactory);
            }
            
            return new List<Grade>();
        }
		
		///<summary>
		/// Inspects <see cref="SqlException"/> to determine the appropriate Repository exception.
		///</summary>
		///<exception cref="RepositoryValidationException"><paramref name="ex"/> is a validation exception.</exception>
		///<exception cref="ConcurrencyViolationException"><paramref name="ex"/> is a concurrency exception.</exception>
		///<exception cref="RepositoryFailureException"><paramref name="ex"/> is a general repository exception.</exception>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// A validation message is expected as a parameter name, a colon and the
						// text. For example, "gradeName:Name is required" becomes property
						// GradeName with the text "Name is required". A name the mapper lacks
						// throws ArgumentException from the mapper instead.
						string[] pair = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(pair[0]), pair[1], ex);					
					// A concurrency state keeps the server's message and wraps the original
					// exception.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			
			// Any other error number or state ends here as a RepositoryFailureException wrapping
			// the original.
			throw new RepositoryFailureException(ex);
		}
    }
}
