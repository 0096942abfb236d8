/*
 * Exposes ClientExportFormat data access by giving the base Repository two factories per
 * operation: one builds the stored procedure command, and one turns a result row into an entity.
 * Each public method creates its factories fresh, so the class holds no state beyond what the base
 * constructor receives from databaseName. Any SqlException goes to HandleSqlException together
 * with the command factory. That factory doubles as the mapper from stored procedure parameter
 * names to entity property names.
 */
using System;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ClientExportFormatRepository : Repository<ClientExportFormat>
    {
        public ClientExportFormatRepository(string databaseName)
            : base(databaseName)
        {
        }
        
        public List<ClientExportFormat> GetAllFromClientExportFormat()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromClientExportFormatSelectionFactory();
            try
            {

                // An empty identity is enough because the selection factory ignores it and adds no
                // parameters.
                NullableIdentity id = new NullableIdentity();

                return Find(factory, new GetAllFromClientExportFormatFactory(), id, null);

            }
            catch (System.Data.SqlClient.SqlException ex)
            { HandleSqlException(ex, factory); }
            // HandleSqlException throws on every path, so a caught exception never reaches this
            // return; it exists because the compiler requires each path of a non-void method to
            // return a value.
            return new List<ClientExportFormat>();
        }

        public ClientExportFormat GetClientExportFormatByClientExportFormatID(
            Int32 clientExportFormatIDField)
        {
            ISelectionFactory<Int32> factory = new GetClientExportFormatByClientExportFormatIDSelectionFactory();
            try
            {
                return FindOne(factory, new GetClientExportFormatByClientExportFormatIDFactory(),
                    clientExportFormatIDField, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            { HandleSqlException(ex, factory); }
            return new ClientExportFormat();
        }
		
		/// <summary>
		/// All nine arguments go into the identity in this order, and the selection factory sends
		/// each one, including the paging and sort values, as a procedure parameter; nothing is
		/// filtered or sorted in this class.
		/// </summary>
		public List<ClientExportFormat> GetClientExportFormatSearch(
		Nullable<Int32> clientExortFormatID,
		Nullable<Int32> locationID,
		Nullable<Int32> clientID,
		Nullable<Int32> transmissionTypeFlag,
		String exportFileType,
		Nullable<Boolean> active,
		Nullable<Int32> currentPage,
		Nullable<Int32> pageSize,
		String sortBy)
		{
			ISelectionFactory<GetClientExportFormatSearchIdentity> factory = new GetClientExportFormatSearchSelectionFactory();
			try
			{
			
				GetClientExportFormatSearchIdentity id = new  GetClientExportFormatSearchIdentity(
				   clientExortFormatID,
				   locationID,
				   clientID,
				   transmissionTypeFlag,
				   exportFileType,
				   active,
				   currentPage,
				   pageSize,
				   sortBy);
			
				return Find(factory, new GetClientExportFormatSearchFactory(), id, null);
			
		}
		catch (System.Data.SqlClient.SqlException ex)
		{ HandleSqlException(ex, factory); }
		return new List<ClientExportFormat>();
		}
			
        /// <summary>
        /// The insert factory declares clientExportFormatID as an output parameter, and its
        /// SetNewID copies that value back onto clientExportFormat.
        /// </summary>
        public void Add(ClientExportFormat clientExportFormat)
        {
            ClientExportFormatInsertFactory factory = new ClientExportFormatInsertFactory();
            try
            {
                base.Add(factory, clientExportFormat, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            { HandleSqlException(ex, factory); }
        }

        public void Remove(Int32 clientExportFormatID)
        {
            IDeleteFactory<Int32> factory = new ClientExportFormatDeleteFactory();
            try
            {
                base.Remove(factory, clientExportFormatID, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            { HandleSqlException(ex, factory); }
    }

        public void Save(ClientExportFormat clientExportFormat)
        {
            ClientExportFormatUpdateFactory factory = new ClientExportFormatUpdateFactory();
            try
            {
                base.Save(factory, clientExportFormat, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            { HandleSqlException(ex, factory); }
        }

        private void HandleSqlException(
            System.Data.SqlClient.SqlException ex,
            IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are sorted by State; any other State or error Number falls
            // through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is read as name:text. For example,
                        // "templateName:Too long" through the update factory's mapper becomes
                        // property TemplateName with the message "Too long".
                        string[] splitMessage = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(splitMessage[0]),
                            splitMessage[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
