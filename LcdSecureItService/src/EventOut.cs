namespace LcdSecureItService
{
    /// <summary>
    /// Event ids of the entries the service writes to the LcdSecureIt event log.
    /// </summary>
    public enum EventOut
    {
        PinListNotValid = 100,
        DirectoryNotFound,
        FileNotFound,
        ChannelDllNotFound,
        ChannelDllNotLoad,
        ChannelDllInvocationError,
        ChannelDllArgumentError
    }
}
