namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Log output levels, OFF lowest and UserOperation highest. Logger writes a line when its level is
    /// at or below Logger.CurrentLevel. The error and detail names used across the code are aliases of
    /// ToolError and Debug.
    /// </summary>
    public enum LogLevel
    {
        OFF = 0,
        ToolError,
        Debug,
        UserOperation,

        Error = ToolError,
        ERROR = ToolError,
        LOG_ERROR = ToolError,
        Critical = ToolError,
        Detail = Debug
    }
}
