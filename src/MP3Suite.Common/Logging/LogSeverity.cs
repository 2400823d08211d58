/*
 * Marks a log line as informational or as an error; Logger writes its name.
 */
namespace MP3Suite.Common.Logging
{
    public enum LogSeverity
    {
        Info,
        Error
    }
}
