/*
 * Treats an expiry time as invalid from 30 seconds before it, measured against UTC.
 */
using System;

namespace BeldeNor.API
{
    public static class TokenHelper
    {
        public static bool IsEmptyOrInvalid(DateTime expiresIn)
        {
            return expiresIn.AddSeconds(-30) < DateTime.UtcNow;
        }
    }
}
