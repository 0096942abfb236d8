using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Equation reads and writes through stored procedures; each SqlException is turned into a
  /// repository exception by HandleSqlException.
  /// </summary>
  public sealed class EquationRepository : Repository<Equation>
  {
    #region OOAD Methods

    #region Fields
    private string databaseName;
    #endregion
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="EquationRepository"/> class.
    /// </summary>
    /// <param name="databaseName">Name of the database.</param>
    public EquationRepository(string databaseName)
      : base(databaseName)
    {
      // Kept as well as handed to the base constructor; nothing in this class reads it.
      this.databaseName = databaseName;
    }
    #endregion
    #region Public Methods

    /// <summary>
    /// Gets all from equation.
    /// </summary>
    /// <returns></returns>
    public List<Equation> GetAllFromEquation()
    {
      var selectionFactory = new GetAllFromEquationSelectionFactory();

      try
      {
        var nullableIdentity = new NullableIdentity();
        return Find<NullableIdentity>(selectionFactory, new GetAllFromEquationFactory(), nullableIdentity);
      }
      catch (SqlException sqlException)
      {
        // HandleSqlException always throws, so the empty-list return below is never reached after
        // a database error.
        HandleSqlException(sqlException, selectionFactory);
      }
      
      return new List<Equation>();
    }

    /// <summary>
    /// Gets the equation by equation ID.
    /// </summary>
    /// <param name="equationIDField">The equation identifier field.</param>
    /// <returns></returns>
    public Equation GetEquationByEquationID(int equationIDField)
    {
      var selectionFactory = new GetEquationByEquationIDSelectionFactory();

      try
      {
        // FindOne decides what comes back when no row matches; the new Equation returned below
        // follows only a handled SQL error.
        return FindOne<int>(selectionFactory, new GetEquationByEquationIDFactory(), equationIDField);
      }
      catch (SqlException sqlException)
      {
        HandleSqlException(sqlException, selectionFactory);
      }
      
      return new Equation();
    }

    /// <summary>
    /// Gets many equation by I ds.
    /// </summary>
    /// <param name="strXMLEquationID">The string XML equation identifier.</param>
    /// <param name="fieldName">Name of the field.</param>
    /// <returns></returns>
    public List<Equation> GetManyEquationByIDs(string strXMLEquationID, string fieldName)
    {
      var selectionFactory = new GetManyByIDSSelectionFactory();

      try
      {
        // The ID list goes in as XML text, with the procedure name given beside it; the last
        // argument is left empty.
        var manyIDs = new GetManyByIDSSearchIdentity(strXMLEquationID, fieldName, "GetManyEquationByIDs", "");
        return Find<GetManyByIDSSearchIdentity>(selectionFactory, new GetManyEquationByIDsFactory(), manyIDs);
      }
      catch (SqlException sqlException)
      {
        HandleSqlException(sqlException, selectionFactory);
      }
      
      return new List<Equation>();
    }

    /// <summary>
    /// Adds the specified equation.
    /// </summary>
    /// <param name="equation">The equation.</param>
    public void Add(Equation equation)
    {
      var insertFactory = new EquationInsertFactory();

      try
      {
        // Any ID the database generates is set on the passed equation, through
        // EquationInsertFactory.SetNewID.
        Add(insertFactory, equation);
      }
      catch (SqlException sqlException)
      {
        HandleSqlException(sqlException, insertFactory);
      }
    }

    /// <summary>
    /// Removes the specified equation identifier.
    /// </summary>
    /// <param name="equationID">The equation identifier.</param>
    public void Remove(int equationID)
    {
      var deleteFactory = new EquationDeleteFactory();

      try
      {
        Remove(deleteFactory, equationID);
      }
      catch (SqlException sqlException)
      {
        HandleSqlException(sqlException, deleteFactory);
      }
    }

    /// <summary>
    /// Saves the specified equation.
    /// </summary>
    /// <param name="equation">The equation.</param>
    public void Save(Equation equation)
    {
      var updateFactory = new EquationUpdateFactory();

      try
      {
        Save(updateFactory, equation);
      }
      catch (SqlException sqlException)
      {
        HandleSqlException(sqlException, updateFactory);
      }
    }

    /// <summary>
    /// Gets the equation search.
    /// </summary>
    /// <param name="active">The active.</param>
    /// <param name="locationID">The location ID.</param>
    /// <param name="equationPrefix">The equation prefix.</param>
    /// <param name="equationDescription">The equation description.</param>
    /// <param name="equation">The equation.</param>
    /// <param name="elementID">The element ID.</param>
    /// <param name="equationTypeID">The equation type ID.</param>
    /// <param name="currentPage">The current page.</param>
    /// <param name="pageSize">Size of the page.</param>
    /// <param name="sortBy">The sort by.</param>
    /// <returns></returns>
    public List<Equation> GetEquationSearch(
          bool? active,
          int? locationID,
          String equationPrefix,
          String equationDescription,
          String equation,
          int? elementID,
          int? equationTypeID, 
          int? currentPage, int? pageSize, string sortBy)
    {
      var selectionFactory = new GetEquationSearchSelectionFactory();

      try
      {
        var getEquationSearchIdentity = new GetEquationSearchIdentity(
          
          active,
          locationID,
          equationPrefix,
          equationDescription,
          equation,
          elementID,
          equationTypeID,
          currentPage,
          pageSize,
          sortBy
       );
        
        return Find<GetEquationSearchIdentity>(selectionFactory, new GetEquationSearchFactory(), getEquationSearchIdentity);
      }
      catch (SqlException sqlException)
      {
        HandleSqlException(sqlException, selectionFactory);
      }
      
      return new List<Equation>();
    }

    /// <summary>
    /// Handles the SQL exception.
    /// </summary>
    /// <param name="ex">The ex.</param>
    /// <param name="mapper">The mapper.</param>
    /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException"></exception>
    /// <exception cref="BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException">
    /// </exception>
    private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
    {
      // 50000 is the SQL Server number for errors raised with a message string; State then picks
      // the kind of failure.
      if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
      {
        switch (ex.State)
        {
          case SQLServer.ErrorCodes.ValidationError:
            // A state-1 message must read "parameter:message"; with no colon, errors[1] throws
            // IndexOutOfRangeException, and only the first error is read.
            string[] errors = ex.Errors[0].Message.Split(':');
            // The mapper turns the procedure parameter name into the entity property named in the
            // validation error.
            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
          case SQLServer.ErrorCodes.ConcurrencyViolationError:
            throw new ConcurrencyViolationException(ex.Message, ex);
        }
      }

      // Anything else, including other states of error 50000, becomes a general failure.
      throw new RepositoryFailureException(ex);
    }
    #endregion
    #endregion

  }
}
