using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common;

    public sealed class PreformaDetailSchemeElementRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement>
    {
        public PreformaDetailSchemeElementRepository(string databaseName)
            : base(databaseName)
        {
        } 

        public List<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement> GetAllFromPreformaDetailSchemeElement()
        {
            ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromPreformaDetailSchemeElementSelectionFactory();
            try
            {
                NullableIdentity getAllFromPreformaDetailSchemeElementIdentity = new NullableIdentity();
                return Find(selectFactory, new GetAllFromPreformaDetailSchemeElementFactory(), getAllFromPreformaDetailSchemeElementIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement>();
        }


        public BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement GetPreformaDetailSchemeElementByPreformaDetailSchemeElementID(System.Int32 PreformaDetailSchemeElementIDField)
        {
            ISelectionFactory<System.Int32> selectFactory = new GetPreformaDetailSchemeElementByPreformaDetailSchemeElementIDSelectionFactory();
            try
            {
                return FindOne(selectFactory, new GetPreformaDetailSchemeElementByPreformaDetailSchemeElementIDFactory(), PreformaDetailSchemeElementIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement();
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement> GetPreformaDetailSchemeElementsByPreformedHeaderIDs(string commaSeparatedPreformedHeaderIDs, DbTransaction dbTransaction = null)
        {
            ISelectionFactory<string> selectFactory = new BraveNor.LIMS.DAL.DataAccess.GetPreformaDetailSchemeElementsByPreformedHeaderIDsSelectionFactory();
            try
            {
                return Find(selectFactory, new GetAllFromPreformaDetailSchemeElementFactory(), commaSeparatedPreformedHeaderIDs, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement>();
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement> GetPreformaDetailSchemeElementSearch(System.Int32? preformaDetailSchemeElementID, System.Int32? schemeID, System.Int32? preformedheaderID, System.String specType, System.String elementSymbol, System.String reportedName, System.Int32? flags, System.Int32? currentPage, System.Int32? pageSize, System.String sortBy)
        {

            ISelectionFactory<GetPreformaDetailSchemeElementSearchIdentity> selectFactory = new GetPreformaDetailSchemeElementSearchSelectionFactory();
            try
            {
                GetPreformaDetailSchemeElementSearchIdentity getPreformaDetailSchemeElementSearchIdentity = new GetPreformaDetailSchemeElementSearchIdentity(
preformaDetailSchemeElementID, 
schemeID, 
preformedheaderID, 
specType, 
elementSymbol, 
reportedName, 
flags, 
currentPage, 
pageSize, 
sortBy
);
                return Find(selectFactory, new GetPreformaDetailSchemeElementSearchFactory(), getPreformaDetailSchemeElementSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement>();

        }
        
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement preformaDetailSchemeElement)
        {
            PreformaDetailSchemeElementInsertFactory preformaDetailSchemeElementInsertFactory = new PreformaDetailSchemeElementInsertFactory();
            try
            {
                Add(preformaDetailSchemeElementInsertFactory, preformaDetailSchemeElement);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, preformaDetailSchemeElementInsertFactory);
            }
        }
        
        public void Remove(System.Int32 PreformaDetailSchemeElementID)
        {
            IDeleteFactory<System.Int32> deleteFactory = new PreformaDetailSchemeElementDeleteFactory();
            try
            {
                Remove(deleteFactory, PreformaDetailSchemeElementID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement preformaDetailSchemeElement)
        {
            PreformaDetailSchemeElementUpdateFactory preformaDetailSchemeElementUpdateFactory = new PreformaDetailSchemeElementUpdateFactory();
            try
            {
                Save(preformaDetailSchemeElementUpdateFactory, preformaDetailSchemeElement);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, preformaDetailSchemeElementUpdateFactory);
            }
        }
        
        public List<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement> ProcessManyPreformaDetailSchemeElementXML(string itemXML)
        {
            ISelectionFactory<string> selectFactory = new ProcessManyPreformaDetailSchemeElementXMLSelectionFactory();
            try
            {
                return Find(selectFactory, new GetAllFromPreformaDetailSchemeElementFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement>();
        }


        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper) 
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] exceptionParams = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exceptionParams[0]), exceptionParams[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
