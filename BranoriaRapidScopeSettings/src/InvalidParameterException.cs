/*
 * Thrown by IniFile getters when a setting is empty or unparsable.
 */
using System;

namespace Branoria.RapidScope.Settings
{
    public class InvalidParameterException : Exception
    {
        public InvalidParameterException(string message) : base(message)
        {
        }
    }
}
