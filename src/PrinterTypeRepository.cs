using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for printer types that turns SQL errors from its procedures into typed repository
    /// exceptions.
    /// </summary>
    public sealed class PrinterTypeRepository : Repository<PrinterType>
    {
        private string databaseName;

        public PrinterTypeRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets a list of all <see cref="PrinterType"/> in the database.
        /// If no PrinterTypes exist in the database an empty list is returned.
        /// </summary>
        /// <returns>Returns the complete list of <see cref="PrinterType"/></returns>
        public List<PrinterType> GetAllFromPrinterType()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromPrinterTypeSelectionFactory();

            // The Find call and the HandleSqlException call are inside the try, so only
            // SqlException from the database is translated; other exceptions pass through
            // unchanged.
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return this.Find(factory, new GetAllFromPrinterTypeFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so execution never reaches the fallback return
                // below.
                this.HandleSqlException(ex, factory);
            }

            // ReSharper disable HeuristicUnreachableCode
            return new List<PrinterType>();
            // ReSharper restore HeuristicUnreachableCode
        }

        /// <summary> 
        /// Find the list of <see cref="PrinterType"/> by Printer Type ID.
        /// </summary> 
        /// <param name="printerTypeIDField">A printerTypeID whose printer types has to be fetched</param>
        /// <returns>Returns the complete list of <see cref="PrinterType"/> objects for particular printerTypeID</returns> 
        public PrinterType GetPrinterTypeByPrinterTypeID(int printerTypeIDField)
        {
            ISelectionFactory<int> factory = new GetPrinterTypeByPrinterTypeIDSelectionFactory();

            try
            {
                // FindOne runs the by-ID procedure and builds the entity from the returned row.
                return this.FindOne(factory, new GetPrinterTypeByPrinterTypeIDFactory(), printerTypeIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            // ReSharper disable HeuristicUnreachableCode
            return new PrinterType();
            // ReSharper restore HeuristicUnreachableCode
        }

        /// <summary>
        /// Inserts the specified <see cref="PrinterType"/>.
        /// </summary>
        /// <param name="printerType">The <see cref="PrinterType"/> to be added.</param>
        public void Add(PrinterType printerType)
        {
            PrinterTypeInsertFactory printerTypeInsertWrapper = new PrinterTypeInsertFactory();

            try
            {
                // On success the insert factory writes the new ID back into printerType.
                this.Add(printerTypeInsertWrapper, printerType);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, printerTypeInsertWrapper);
            }
        }

        /// <summary>
        /// Deletes the specified <see cref="PrinterType"/>.
        /// </summary>
        /// <param name="printerTypeID">PrinterTypeID of <see cref="PrinterType"/> to be deleted.</param>
        public void Remove(int printerTypeID)
        {
            IDeleteFactory<int> factory = new PrinterTypeDeleteFactory();

            try
            {
                this.Remove(factory, printerTypeID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }
        
        /// <summary>
        /// Updates the specified <see cref="PrinterType"/>.
        /// </summary>
        /// <param name="printerType">The <see cref="PrinterType"/> to be updated.</param>
        public void Save(PrinterType printerType)
        {
            PrinterTypeUpdateFactory printerTypeUpdateWrapper = new PrinterTypeUpdateFactory();

            try
            {
                this.Save(printerTypeUpdateWrapper, printerType);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, printerTypeUpdateWrapper);
            }
        }

        // ReSharper disable HeuristicUnreachableCode
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // SQL error number 50000 marks a user-raised error, and its state selects the meaning:
            // 1 is a validation error, 2 is a concurrency conflict.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:

                        // Validation messages are expected as "parameterName:message"; for
                        // "printerTypeName:Name required" the mapper gets printerTypeName and the
                        // exception gets "Name required". A message without a colon makes split[1]
                        // throw IndexOutOfRangeException.
                        string[] split = ex.Errors[0].Message.Split(':');

                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(split[0]),
                                                                split[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        
                        // State 2 becomes a concurrency violation carrying the original message.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every other number or state becomes a general repository failure wrapping the SQL
            // error.
            throw new RepositoryFailureException(ex);
        }
        // ReSharper restore HeuristicUnreachableCode
    }
}
