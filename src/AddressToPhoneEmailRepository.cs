/*
 * Gives callers the AddressToPhoneEmail data operations. Each public method pairs a
 * command-building factory with the base Repository's Find, FindOne, Add, Remove or Save, and
 * turns a SqlException into a repository exception. The factory that built the command also serves
 * as the name mapper in HandleSqlException, so a validation error reports the entity property that
 * matches that command's parameters.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public class AddressToPhoneEmailRepository : Repository<AddressToPhoneEmail>
	{
		private string databaseName;

		public AddressToPhoneEmailRepository(string databaseName) : base(databaseName)
		{
			this.databaseName = databaseName;
		}
        public List<AddressToPhoneEmail> GetAllFromAddressToPhoneEmail()
        {
            ISelectionFactory<NullableIdentity> allSelectionFactory = new GetAllFromAddressToPhoneEmailSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return Find<NullableIdentity>(allSelectionFactory, new GetAllFromAddressToPhoneEmailFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, allSelectionFactory);
            }
            // A SqlException never reaches this line, because HandleSqlException always throws;
            // the compiler still needs a return on this path.
            return new List<AddressToPhoneEmail>();
        }

	public AddressToPhoneEmail GetAddressToPhoneEmailByAddressID(int addressIDField)
{
	ISelectionFactory<int> allSelectionFactory = new GetAddressToPhoneEmailByAddressIDSelectionFactory();

	try
	{
		
		return FindOne<int>(allSelectionFactory, new GetAddressToPhoneEmailByAddressIDFactory(),addressIDField);
	}
	catch (SqlException ex)
	{
		HandleSqlException(ex, allSelectionFactory);
	}
	return new AddressToPhoneEmail();
}

	public AddressToPhoneEmail GetAddressToPhoneEmailByAddressToPhoneEmailID(int addressToPhoneEmailIDField)
{
	ISelectionFactory<int> allSelectionFactory = new GetAddressToPhoneEmailByAddressToPhoneEmailIDSelectionFactory();

	try
	{
		
		return FindOne<int>(allSelectionFactory, new GetAddressToPhoneEmailByAddressToPhoneEmailIDFactory(),addressToPhoneEmailIDField);
	}
	catch (SqlException ex)
	{
		HandleSqlException(ex, allSelectionFactory);
	}
	return new AddressToPhoneEmail();
}


public void Add(AddressToPhoneEmail addressToPhoneEmail)
{
	AddressToPhoneEmailInsertFactory factory = new AddressToPhoneEmailInsertFactory();;

	try
	{
		Add(factory, addressToPhoneEmail);
	}
	catch (SqlException ex)
	{
		HandleSqlException(ex, factory);
	}
}

public void Remove(int addressToPhoneEmailID)
{
}

/// <summary>
/// Deletes by the address and phone/email pair. The two IDs are wrapped in
/// DeleteAddressToPhoneEmailIdentity because the delete factory takes a single key object.
/// </summary>
public void Remove(int addressID, int phoneEmailID)
{
	IDeleteFactory<DeleteAddressToPhoneEmailIdentity> factory = new AddressToPhoneEmailDeleteFactory();

	try
	{
		DeleteAddressToPhoneEmailIdentity deleteKey = new DeleteAddressToPhoneEmailIdentity(addressID, phoneEmailID);
		Remove<DeleteAddressToPhoneEmailIdentity>(factory, deleteKey);
	}
	catch (SqlException ex)
	{
		HandleSqlException(ex, factory);
	}
}

public void Save(AddressToPhoneEmail addressToPhoneEmail)
{

	AddressToPhoneEmailUpdateFactory factory = new AddressToPhoneEmailUpdateFactory();

	try
	{
		Save(factory, addressToPhoneEmail);

	}
	catch (SqlException ex)
	{
		HandleSqlException(ex, factory);
	}
}

/// <summary>
/// Every path throws. A user-raised error in the validation state becomes
/// RepositoryValidationException, the concurrency state becomes ConcurrencyViolationException, and
/// any other error number or state becomes RepositoryFailureException wrapping the original.
/// </summary>
private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
{
	if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // is our error message the exception
	{
		switch (ex.State)
		{
			case SQLServer.ErrorCodes.ValidationError:
				// The first error's message is split at colons: piece 0 is a database parameter
				// name and piece 1 is the text. For example, "addressID:not found" gives property
				// AddressID and text "not found". A name the mapper does not know makes it throw
				// ArgumentException instead.
				string[] exceptionDetails = ex.Errors[0].Message.Split(':');
				string domainObjectName = mapper.MapDbParameterToBusinessEntityProperty(exceptionDetails[0]);
				throw new RepositoryValidationException(domainObjectName, exceptionDetails[1], ex);
			case SQLServer.ErrorCodes.ConcurrencyViolationError:
				throw new ConcurrencyViolationException(ex.Message, ex);
		}
	}
	throw new RepositoryFailureException(ex);
}



	}
}
