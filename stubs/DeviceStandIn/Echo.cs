namespace DeviceStandIn
{
    /// <summary>Trivial kind for checking the fixture: answers "ECHO &lt;line&gt;".</summary>
    class Echo : Device
    {
        public override string Answer(string line)
        {
            return line == "two" ? "one\ntwo" : "ECHO " + line;
        }
    }
}
