/*
 * Stores one user's chosen value for a name-value set entry, plus RCount.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class UserProfile
    {
        public long UserProfileId { get; set; }
        /// <summary>
        /// Uses Id casing, unlike the ID suffix on most entities.
        /// </summary>
        public long NameValueSetDetailId { get; set; }
        public string OptionValue { get; set; }
        public string UserName { get; set; }
        public int RCount { get; set; }
    }
}
