namespace SyreMex
{
    /// <summary>
    /// A window that owns a device's serial port, so a child dialog can send through it and
    /// wait until the window's reply parser sets the current command back to NONE or ABORT.
    /// </summary>
    public interface IHaveSerialPort
    {
        SerialCommand GetCurrentSerialCommand();
        void SetCurrentSerialCommand(SerialCommand cmd);
        void SendString(string s);
        void SendData(byte[] data);
    }
}
