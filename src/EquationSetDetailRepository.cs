/*
 * Gives callers reads, inserts, updates and deletes for equation set details. Each operation pairs
 * a command factory with, for reads, a row-to-entity factory, and delegates the database work to
 * the base Repository. Every public method catches SqlException and passes it to
 * HandleSqlException, along with that operation's factory acting as a name mapper. Searches and
 * the full list both reuse GetAllFromEquationSetDetailFactory to build entities from rows.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
public sealed class EquationSetDetailRepository : Repository<EquationSetDetail>
{
private string databaseName;

public EquationSetDetailRepository(string databaseName):base(databaseName)
{
this.databaseName = databaseName;
}
	public List<EquationSetDetail> GetAllFromEquationSetDetail()
	{   
		ISelectionFactory<NullableIdentity> factory = new GetAllFromEquationSetDetailSelectionFactory();
		try 
		{
            // The all-rows procedure takes no parameters, so an empty identity only fills the
            // identity slot of Find.
            NullableIdentity dummyIdentity = new NullableIdentity();
            return Find(factory, new GetAllFromEquationSetDetailFactory(), dummyIdentity);
        } 
        catch (SqlException ex) 
        {
			HandleSqlException(ex,factory);
		}
		// HandleSqlException throws on every path, so this return is never reached after a
		// SqlException; it exists to satisfy the compiler.
		return new List<EquationSetDetail>();
	}

public EquationSetDetail GetEquationSetDetailByEquationSetDetailID(int equationSetDetailIDField)
	{
		ISelectionFactory<int> factory = new GetEquationSetDetailByEquationSetDetailIDSelectionFactory();
		try 
		{
            return FindOne(factory, new GetEquationSetDetailByEquationSetDetailIDFactory(), equationSetDetailIDField);
        } 
        catch (SqlException ex) 
        {
			HandleSqlException(ex,factory);
		}
		return new EquationSetDetail();
	}

public void Add(EquationSetDetail equationSetDetail)
{	
	EquationSetDetailInsertFactory factory = new EquationSetDetailInsertFactory();
	try 
	{
		Add(factory, equationSetDetail);
    } 
    catch (SqlException ex) 
    {
		HandleSqlException(ex,factory);
	}
}

public void Remove(int equationSetDetailID)
{
	IDeleteFactory<int> factory = new EquationSetDetailDeleteFactory();
	try 
	{
		Remove<int>(factory, equationSetDetailID);
    } 
    catch (SqlException ex) 
    {
		HandleSqlException(ex,factory);
	}
}

	/// <summary>
	/// Sends both IDs, so the extended procedure receives the parent set as well as the detail.
	/// </summary>
	public void Remove(int equationSetDetailID, int equationSetID)
{
	IDeleteFactory<DeleteEquationSetDetailIdentity> factory = new EquationSetDetailDeleteFactoryExtended();
	try 
	{
		DeleteEquationSetDetailIdentity identity = new DeleteEquationSetDetailIdentity(equationSetDetailID, equationSetID);
		Remove<DeleteEquationSetDetailIdentity>(factory, identity);
    } 
    catch (SqlException ex) 
    {
		HandleSqlException(ex,factory);
	}
}

public void Save(EquationSetDetail equationSetDetail)
{	
	EquationSetDetailUpdateFactory factory = new EquationSetDetailUpdateFactory();
	try 
	{
		Save(factory, equationSetDetail);
    } 
    catch (SqlException ex) 
    {
		HandleSqlException(ex,factory);
	}
}

private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
{
	// Only user-raised errors are inspected further. The State value selects validation or
	// concurrency handling, and anything else falls through to RepositoryFailureException.
	if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
	{
		switch (ex.State)
		{
			case SQLServer.ErrorCodes.ValidationError:
				// Expects the first error's text in the form "parameter:message". For example,
				// "equationPrefix:Required" with the insert factory as mapper yields property
				// "EquationPrefix" and message "Required".
				string[] parameterAndMessage = ex.Errors[0].Message.Split(':');
				throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameterAndMessage[0]), parameterAndMessage[1], ex);
			case SQLServer.ErrorCodes.ConcurrencyViolationError:
				throw new ConcurrencyViolationException(ex.Message, ex);
		}
	}
	throw new RepositoryFailureException(ex);
}
public List<EquationSetDetail> GetEquationSetDetailSearch(Nullable<int> equationSetDetailID, Nullable<int> equationSetID, string equationPrefix, string equationDescription, string equation, Nullable<bool> active, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
{
ISelectionFactory<GetEquationSetDetailSearchIdentity> factory = new GetEquationSetDetailSearchSelectionFactory();
	try 
	{
		// Search rows are built with the same row factory as the full list, so the procedure must
		// return the same eleven columns.
		GetEquationSetDetailSearchIdentity identity = new GetEquationSetDetailSearchIdentity(equationSetDetailID, equationSetID, equationPrefix, equationDescription, equation, active, currentPage, pageSize, sortBy);return Find(factory, new GetAllFromEquationSetDetailFactory(), identity);}
	catch (SqlException ex) 
	{
		HandleSqlException(ex,factory);
	}
		return new List<EquationSetDetail>();
	}


}
}
