/*
 * Drives one LED PAR fixture through a shared SocketConnect: the constructor records which
 * channels carry red, green, blue and brightness, and setColor and setBright write values to those
 * channels. setColor also keeps the last colour sent in ValueR, ValueG and ValueB, while
 * brightness is sent but not stored.
 */
namespace LiveTouch
{
    class DeviceLEDPAR : Device
    {
        public int ValueR;
        public int ValueG;
        public int ValueB;

        public int ChannelR;
        public int ChannelG;
        public int ChannelB;
        public int ChannelBrightness;
        public SocketConnect socket;


        public DeviceLEDPAR(SocketConnect sk, int channelR, int channelG, int channelB, int channelBrightness)
            : base()
        {

            this.socket = sk;


            this.ChannelR = channelR;
            this.ChannelG = channelG;
            this.ChannelB = channelB;
            this.ChannelBrightness = channelBrightness;
        }

        public void setColor(int r, int g, int b)
        {
            this.socket.setChannel(this.ChannelR, r);
            this.socket.setChannel(this.ChannelG, g);
            this.socket.setChannel(this.ChannelB, b);
            this.ValueR = r;
            this.ValueG = g;
            this.ValueB = b;
        }

        public void setBright(int bright)
        {
            this.socket.setChannel(this.ChannelBrightness, bright);
        }
    }
}
