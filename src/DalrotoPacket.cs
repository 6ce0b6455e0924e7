namespace IPInstaller_V2
{
    // The packet that SendOutBroadcast sends out as it is.
    public class DalrotoPacket
    {
        public byte[] Buffer;
    }
}
