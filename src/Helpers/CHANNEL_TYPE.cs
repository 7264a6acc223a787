namespace WorkBench.Helpers
{
    public enum CHANNEL_TYPE { NULL, INPUT, DIGITAL_INPUT, TOTALIZER, AUX }
}
