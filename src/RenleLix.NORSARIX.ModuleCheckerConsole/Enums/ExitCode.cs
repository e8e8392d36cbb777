/*
 * Exit codes returned by Main: 0 means failure, 1 means success.
 */
namespace RenleLix.NORSARIX.ModuleCheckerConsole.Enums
{
    public enum ExitCode : int
    {
        Exception = 0,
        Success = 1,
    }
}
