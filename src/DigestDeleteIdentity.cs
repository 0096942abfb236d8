/*
 * Holds a digest code and a location ID as one settable object, so both travel as a single value.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class DigestDeleteIdentity
    {
		  public DigestDeleteIdentity(String digestCode, Int32 locationID)
		  {
				LocationID = locationID;
				DigestCode = digestCode;
		  }

			public Int32 LocationID 
			{
				get;
				 set;
			}
			public String DigestCode 
			{
				get;
				 set;
			}
    }
}
