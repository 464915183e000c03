/*
 * Exception type with the three usual constructors; GenericHelper.Check throws it for a null
 * value.
 */
namespace Galvaza.Shared.Generic;

public class GenericException : Exception
{
    public GenericException()
    {
    }

    public GenericException(string message) : base(message)
    {
    }

    public GenericException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
