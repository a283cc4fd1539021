/*
 * Treats an expiry time as invalid from 30 seconds before it, measured against UTC; an empty
 * (default) time is invalid too.
 */
using System;

namespace BeldeNor.API
{
    public static class TokenHelper
    {
        public static bool IsEmptyOrInvalid(DateTime expiresIn)
        {
            return expiresIn < DateTime.UtcNow.AddSeconds(30);
        }
    }
}
