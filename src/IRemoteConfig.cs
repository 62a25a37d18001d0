namespace SyreMex
{
    /// <summary>
    /// A window that configures a remote node over the air, so a child dialog can ask it to
    /// read or set the node's parameters.
    /// </summary>
    public interface IRemoteConfig : IToolkitForm
    {
        bool RC_getAllParameters();
        bool RC_setRadioStats(byte[] bytes);
    }
}
