namespace IPInstaller_V2
{
    // The hunt packet that SendOutBroadcast takes; it is not used there.
    public class HuntPacketOut
    {
    }
}
