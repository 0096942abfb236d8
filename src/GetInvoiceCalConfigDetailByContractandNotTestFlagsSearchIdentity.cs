/*
 * Holds the two search inputs, a contract ID and a flags value, that both contract selection
 * factories copy into their contractID and flags parameters. Both are plain ints, so neither can
 * be left unset.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Generic = BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity
    {
        #region Construction
    
        public GetInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity(int contractID,
                                                                                int flags)
        {
            this.ContractID = contractID;
    
            this.Flags = flags;
        }
        #endregion 
        #region Properties
    
        public int ContractID
        {
            get;
            set;
        }
    
        public int Flags
        {
            get;
            set;
        }
    
        #endregion 
    }
}
