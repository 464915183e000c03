/*
 * Holds a shared Random plus the time and working directory, each captured once at type
 * initialization.
 */
namespace Galvaza.Shared.Generic;

public static class BaseHelper
{
    public static readonly Random Rnd = new();

    public static readonly DateTime Time = DateTime.Now;

    public static readonly string RootFolder = Environment.CurrentDirectory;
}
